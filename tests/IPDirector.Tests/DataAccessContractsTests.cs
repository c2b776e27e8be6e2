/*
 * Checks, without a database, how ParameterManagementList parses parameter text read from the
 * database, and whether the conceptual model embedded beside IPDEntities agrees with the EF
 * attributes on the entity classes. The model test loads the csdl resource and indexes its
 * EntityType and Association elements by name. It then checks each attributed class's scalar and
 * navigation properties, and each assembly-level relationship attribute, against those elements.
 * Multiplicity renders attribute multiplicities in the csdl's own notation for that comparison.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADBParameter;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;
using Xunit;

namespace IPDirector.Tests
{
    // 026, 027, 028: the DB parameter set, and the EF4 model of IPDEntities; no database needed.
    public class DataAccessContractsTests
    {
        // 026: a value read from the Parameter table is parsed to its parameter's type; text that does not parse keeps the value
        [Fact]
        public void DbParameterTextIsParsedToItsTypeAndBadTextIsRefused()
        {
            // The value given to Add sets each parameter's type (int, bool, byte) and the value
            // that Reset returns to.
            ParameterManagementList list = new ParameterManagementList();
            list.Add("MaxNLToManaged", 4);
            list.Add("HiLoMode", false);
            list.Add("RecordMode", (byte)1);

            Assert.True(list.SetValueFromDB("MaxNLToManaged", "12", false));
            // "twelve" does not parse as int, so the call returns false and the value stays 12.
            Assert.False(list.SetValueFromDB("MaxNLToManaged", "twelve", false));
            Assert.True(list.SetValueFromDB("HiLoMode", "True", false));
            // "256" is outside the byte range, so it is refused and RecordMode keeps 1, as the
            // assert below shows.
            Assert.False(list.SetValueFromDB("RecordMode", "256", false));
            // A name never added is refused rather than created.
            Assert.False(list.SetValueFromDB("Unknown", "1", false));

            Assert.Equal(12, list.GetValue<int>("MaxNLToManaged"));
            Assert.True(list.GetValue<bool>("HiLoMode"));
            Assert.Equal((byte)1, list.GetValue<byte>("RecordMode"));
            // Reset brings MaxNLToManaged back from 12 to the 4 it was added with.
            list.Reset();
            Assert.Equal(4, list.GetValue<int>("MaxNLToManaged"));
        }

        // 027: the embedded conceptual model holds every entity class member by member and every relationship the classes
        // navigate with the same ends, as the EF object-to-conceptual mapping requires when IPDEntities runs a query
        [Fact]
        public void EmbeddedModelMatchesTheEntityClasses()
        {
            Assembly assembly = typeof(IPDEntities).Assembly;
            // Element lookups only match names in this CSDL namespace, so a model saved under
            // another schema namespace would yield no types.
            XNamespace edm = "http://schemas.microsoft.com/ado/2008/09/edm";
            XDocument csdl;
            using (Stream stream = assembly.GetManifestResourceStream("Interfaces.DAExpression.Entity.Model.csdl"))
                csdl = XDocument.Load(stream);
            // The storage and mapping parts are only checked to exist, not parsed.
            foreach (string part in new[] { "ssdl", "msl" })
                Assert.NotNull(assembly.GetManifestResourceStream("Interfaces.DAExpression.Entity.Model." + part));
            // ToDictionary throws on a repeated Name, so the model must not declare an entity or
            // association twice.
            Dictionary<string, XElement> types = csdl.Root.Elements(edm + "EntityType").ToDictionary(e => (string)e.Attribute("Name"));
            Dictionary<string, XElement> associations = csdl.Root.Elements(edm + "Association").ToDictionary(e => (string)e.Attribute("Name"));

            Type[] loaded;
            // When some types fail to load, GetTypes throws, and the types that did load are kept
            // while failed ones, which come back as null, are dropped.
            try { loaded = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { loaded = e.Types.Where(t => t != null).ToArray(); }   // Mono has no WPF for the GraphicsLayer types
            List<Type> entities = loaded.Where(t => t.IsDefined(typeof(EdmEntityTypeAttribute), false)).ToList();
            // Equal counts, together with the lookup below throwing on a class name the model
            // lacks, make classes and EntityTypes match one to one.
            Assert.Equal(entities.Count, types.Count);
            foreach (Type entity in entities)
            {
                XElement type = types[entity.Name];
                // DeclaredOnly limits the per-property checks to the class's own members, while
                // the count at the end of the loop also takes inherited ones.
                foreach (PropertyInfo property in entity.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    EdmScalarPropertyAttribute scalar = property.GetCustomAttribute<EdmScalarPropertyAttribute>();
                    EdmRelationshipNavigationPropertyAttribute navigation = property.GetCustomAttribute<EdmRelationshipNavigationPropertyAttribute>();
                    if (scalar != null)
                    {
                        XElement column = type.Elements(edm + "Property").Single(p => (string)p.Attribute("Name") == property.Name);
                        // A csdl Property without a Nullable attribute counts as nullable, so only
                        // an explicit "false" means not nullable.
                        Assert.Equal(scalar.IsNullable, (string)column.Attribute("Nullable") != "false");
                        Assert.Equal(scalar.EntityKeyProperty, type.Element(edm + "Key").Elements().Any(k => (string)k.Attribute("Name") == property.Name));
                    }
                    else if (navigation != null)
                        Assert.Equal(navigation.TargetRoleName, (string)type.Elements(edm + "NavigationProperty").Single(p => (string)p.Attribute("Name") == property.Name).Attribute("ToRole"));
                }
                Assert.Equal(entity.GetProperties().Count(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), false) || p.IsDefined(typeof(EdmRelationshipNavigationPropertyAttribute), false)),
                             type.Elements().Count(e => e.Name.LocalName == "Property" || e.Name.LocalName == "NavigationProperty"));
            }

            List<EdmRelationshipAttribute> relationships = assembly.GetCustomAttributes<EdmRelationshipAttribute>().ToList();
            Assert.Equal(associations.Count, relationships.Count);
            foreach (EdmRelationshipAttribute relationship in relationships)
            {
                // Ends are matched by position: the first End against Role1 and the second against
                // Role2.
                List<XElement> ends = associations[relationship.RelationshipName].Elements(edm + "End").ToList();
                Assert.Equal(relationship.Role1Name + "|" + relationship.Role1Type.Name + "|" + Multiplicity(relationship.Role1Multiplicity),
                             (string)ends[0].Attribute("Role") + "|" + ((string)ends[0].Attribute("Type")).Substring(5) + "|" + (string)ends[0].Attribute("Multiplicity"));
                Assert.Equal(relationship.Role2Name + "|" + relationship.Role2Type.Name + "|" + Multiplicity(relationship.Role2Multiplicity),
                             (string)ends[1].Attribute("Role") + "|" + ((string)ends[1].Attribute("Type")).Substring(5) + "|" + (string)ends[1].Attribute("Multiplicity"));
            }
        }

        private static string Multiplicity(System.Data.Metadata.Edm.RelationshipMultiplicity _multiplicity)
        {
            // Many maps to "*", One to "1", and any other value to "0..1".
            return _multiplicity == System.Data.Metadata.Edm.RelationshipMultiplicity.Many ? "*" : _multiplicity == System.Data.Metadata.Edm.RelationshipMultiplicity.One ? "1" : "0..1";
        }
    }
}
