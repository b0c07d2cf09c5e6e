/*
 * Wraps a parsed XSD document and answers lookups on it by group id, the fixed value of an
 * xs:attribute named gruppeid (or orid) inside an xs:element. The root group id is read once in
 * the constructor. The other methods find the element holding a given id, its name, or the group
 * id of the element that references a child group.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Syvitia.No.AltinnTransfer.Core
{
    public class XsdManager
    {
        internal XDocument XsdSchema { get; private set; }
        internal string SchemaId { get; private set; }
        internal string RootGroupId { get; private set; }

        internal XsdManager(XDocument xsdSchema, string schemaId)
        {
            XsdSchema = xsdSchema;
            SchemaId = schemaId;
            // Computed eagerly, so a schema whose first xs:element lacks exactly one gruppeid
            // attribute with a fixed value makes construction throw.
            RootGroupId = GetRootGroupId();
        }

        private string GetRootGroupId()
        {
            XName elementName = XName.Get("element", XmlSchema.Namespace);
            XName attributeName = XName.Get("attribute", XmlSchema.Namespace);
            // Only the first xs:element in document order is searched, and it is taken as the root
            // group.
            var descendantElements = XsdSchema.Descendants(elementName).First().Descendants(attributeName);
            var attributeElements = descendantElements.Where(r => r.Attribute("name").Value == "gruppeid");
            return attributeElements.Select(r => r.Attribute("fixed").Value).Single();
        }

        internal string GetElementNameById(string groupId)
        {
            XElement groupElem = GetXsdElementById(groupId);
            if (groupElem == null)
            {
                return null;
            }
            return groupElem.Attribute("name").Value;
        }
        internal XElement GetXsdElementById(string id)
        {
            XName attributeName = XName.Get("attribute", XmlSchema.Namespace);
            var groupFixeds = XsdSchema.Descendants(attributeName).Where(g => g.Attribute("fixed") != null && g.Attribute("name") != null).ToArray();
            // SingleOrDefault returns null when no attribute matches but throws if two attributes
            // carry the same id.
            XElement foundFixed = groupFixeds.Where(g => 
                                                    g.Attribute("fixed").Value == id &&
                                                    (g.Attribute("name").Value == "gruppeid" || g.Attribute("name").Value == "orid"))
                                                    .SingleOrDefault();
            if (foundFixed == null)
            {
                return null;
            }
            return FindParentByType(foundFixed, "element");
        }

        internal XElement FindParentByType(XElement child, string elementType)
        {
            // Starts at the parent, so the child itself is never returned, and compares only the
            // local name, ignoring the namespace.
            for (XElement parent = child.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.Name.LocalName == elementType)
                {
                    return parent;
                }
            }
            return null;
        }

        internal string GetParentGroupIdByChildGroupId(string childGroupId)
        {
            // Matches any ref ending in a dash plus the id: for child id "23", ref "x-23" matches
            // but "x-123" does not.
            var foundElementWithChildGroupId = XsdSchema.Descendants().Where(g => g.Attribute("ref") != null && g.Attribute("ref").Value.EndsWith("-" + childGroupId));
            if (foundElementWithChildGroupId.Count() == 0)
            {
                return null;
            }
            // Only the first match in document order is used; the walk up finds the nearest
            // enclosing element and returns its fixed group id.
            var parent = foundElementWithChildGroupId.First().Parent;
            do
            {
                if (parent.Name.LocalName == "element")
                {
                    return GetFixedGroupIdByGroupElement(parent);
                }
                parent = parent.Parent;
            }
            while (parent != null);

            return null;
        }

        internal string GetFixedGroupIdByGroupElement(XElement groupElem)
        {
            XName attributeName = XName.Get("attribute", XmlSchema.Namespace);
            if (groupElem.Descendants(attributeName) != null && groupElem.Descendants(attributeName).Count() > 0)
            {
                // Searches all descendants, nested elements included, so exactly one attribute
                // named gruppeid with a fixed value must appear below groupElem.
                return groupElem.Descendants(attributeName).SingleOrDefault(d => d.Attribute("fixed") != null && d.Attribute("name") != null && d.Attribute("name").Value == "gruppeid").Attribute("fixed").Value;
            }
            return null;
        }
    }
}
