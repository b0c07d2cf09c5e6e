/*
 * Turns payroll rows from the repository into schema-shaped XML. GetXml asks the overridable
 * GetPayrollData for rows, adds each to an AltinnXmlBuilder driven by the schema's XsdManager,
 * then validates the result before returning it.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using System.Xml.Linq;
using System.Reflection;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
	public abstract class DbToXmlAdapterBase
	{
		public string SchemaId { get; private set; }
		protected IPayrollRepository PayrollRepository { get; set; }
		internal string ConnectionString { get; private set; }
		internal XmlValidator Validator { get; set; }
		XsdManager SchemaManager { get; set; }

		/// <summary>
		/// Repository and validator are created eagerly; the validator factory throws for a schema
		/// id with no XSD resource, so construction fails for such ids even in subclasses that
		/// never validate.
		/// </summary>
		internal DbToXmlAdapterBase(string connStr, string schemaId)
		{
			ConnectionString = connStr;
			SchemaId = schemaId;
			PayrollRepository = new PayrollRepository(connStr);
			Validator = XmlValidatorFactory.CreateXmlValidator(schemaId);
		}

		public string GetVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		public virtual string GetXml()
		{
			var xmlBuilder = new AltinnXmlBuilder(GetXsdManager());
			var payrollData = GetPayrollData();
			foreach (var item in payrollData)
			{
				xmlBuilder.AddNewElement(item);
			}

			var xml = xmlBuilder.XmlDoc.ToString();
			// A null Validator skips validation; a failed validation throws with the validator's
			// message instead of returning the XML.
			if (Validator != null)
			{
				if (!Validator.ValidateXml(xml))
				{
					throw new XmlSchemaValidationException(Validator.ErrorMessage);
				}
			}

			return xml;
		}

		protected virtual IList<DataElemDto> GetPayrollData()
		{
			return PayrollRepository.GetPayrollData(SchemaId, null);
		}

		protected XDocument GetXsd()
		{
			return XmlXsdResourceManager.GetXsd(SchemaId);
		}

		protected XsdManager GetXsdManager()
		{
			// The XsdManager is built on first use and then reused by the same adapter.
			if (SchemaManager == null)
			{
				SchemaManager = new XsdManager(GetXsd(), SchemaId);
			}
			return SchemaManager;
		}	
	}
}
