// Stands in for the Validation Application Block of Enterprise Library, which NuGet does not serve
// here: only the members that this project calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public interface IConfigurationSource
    {
        ConfigurationSection GetSection(string sectionName);
    }

    // The sections of the running program's own configuration file.
    public class SystemConfigurationSource : IConfigurationSource
    {
        public ConfigurationSection GetSection(string sectionName) =>
            ConfigurationManager.GetSection(sectionName) as ConfigurationSection;
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Configuration
{
    // The validation section: per type, rulesets of validators for its properties.
    public class ValidationSettings : ConfigurationSection
    {
        XElement section;

        protected override void DeserializeSection(XmlReader reader) => section = XElement.Load(reader);

        // The validators of the type's default ruleset, each made from the attributes named as its
        // constructor's parameters; IComparable bounds take the property's type.
        internal IEnumerable<(PropertyInfo, Validator)> GetRules(Type type) =>
            from typeElement in section.Elements("type")
            where (string)typeElement.Attribute("name") == type.FullName
            from ruleset in typeElement.Elements("ruleset")
            where (string)ruleset.Attribute("name") == (string)typeElement.Attribute("defaultRuleset")
            from property in ruleset.Elements("properties").Elements("property")
            let info = type.GetProperty((string)property.Attribute("name"))
            from element in property.Elements("validator")
            let constructor = Type.GetType((string)element.Attribute("type")).GetConstructors()[0]
            select (info, (Validator)constructor.Invoke(constructor.GetParameters().Select(p => Convert.ChangeType(
                (string)element.Attribute(p.Name), p.ParameterType == typeof(IComparable) ? info.PropertyType : p.ParameterType,
                CultureInfo.InvariantCulture)).ToArray()));
    }
}
