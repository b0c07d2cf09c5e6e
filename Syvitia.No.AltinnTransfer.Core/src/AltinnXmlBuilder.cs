/*
 * Builds a form's XML one data element at a time on a root made from the XSD's root group.
 * AddNewElement finds the XSD definition for the element's Id, takes the group that encloses it,
 * and appends the value there. GetGroup recursively walks the parent chain up to the root, so the
 * order of calls fixes the order of groups in the output.
 */
using System.Linq;
using System.Xml.Linq;
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Builds a form's XML from data elements, placing each one by its orid in the group the XSD
    /// gives it, and creating that group and its parents on first use.
    /// </summary>
    internal class AltinnXmlBuilder
    {
        private readonly XsdManager _xsdManager;

        internal AltinnXmlBuilder(XsdManager xsdManager)
        {
            _xsdManager = xsdManager;
            var rootGroupId = xsdManager.RootGroupId;
            XmlDoc = new XDocument(new XElement(xsdManager.GetElementNameById(rootGroupId), new XAttribute("gruppeid", rootGroupId)));
        }

        internal XDocument XmlDoc { get; private set; }

        internal void AddNewElement(DataElemDto dataElem)
        {
            var orid = dataElem.Id.ToString();
            var xsdElement = _xsdManager.GetXsdElementById(orid);
            var groupId = _xsdManager.GetFixedGroupIdByGroupElement(_xsdManager.FindParentByType(xsdElement, "element"));
            GetGroup(groupId).Add(new XElement((string)xsdElement.Attribute("name"), new XAttribute("orid", orid), dataElem.StringValue));
        }

        private XElement GetGroup(string groupId)
        {
            if (groupId == _xsdManager.RootGroupId)
            {
                return XmlDoc.Root;
            }
            var parent = GetGroup(_xsdManager.GetParentGroupIdByChildGroupId(groupId));
            // Only direct children are searched, and LastOrDefault picks the newest instance, so
            // with group B under A, the first call creates A and then B, and later calls for B
            // reuse both.
            var group = parent.Elements().LastOrDefault(e => (string)e.Attribute("gruppeid") == groupId);
            if (group == null)
            {
                group = new XElement(_xsdManager.GetElementNameById(groupId), new XAttribute("gruppeid", groupId));
                parent.Add(group);
            }
            return group;
        }
    }
}
