/*
 * Exercises RebarParameter's copying of a host part's QC attributes onto its reinforcing bars,
 * driving it through the in-process model, the static selection and the ViewTools flags. Each test
 * first sets that shared state. It then either runs the selection path through
 * TeklaTools.GetPartsSelect or calls RebarParameter directly, and reads the bars' user properties
 * back through GetStringUserProperties.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Xunit;
using static SolraTo.ViewModel;

// The stand-in model, the selection and ViewTools are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolraTo.Tests
{
    public class RebarParameterTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so this resets every static the tests touch: an
        /// open model, no cached MyModel, an empty selection, single mode, no replacing, and only
        /// QC_LEVEL ticked.
        /// </summary>
        public RebarParameterTests()
        {
            Model.OpenModelName = "Edificio";
            TeklaTools.MyModel = null;
            ModelObjectSelector.Selection.Clear();
            ViewTools.IsMultiple = false;
            ViewTools.IsReplaceValue = false;
            ViewTools.EntityAttributesChecked = Ticked("QC_LEVEL");
        }

        private static List<EntityAttribute> Ticked(params string[] internalNames)
        {
            return internalNames.Select(x => new EntityAttribute { Name = x, InternalName = x, IsChecked = true }).ToList();
        }

        /// <summary>
        /// A part whose Finish and Name feed QC_APPLICATION and QC_TYPE, with QC_LEVEL set as a
        /// user property and two bars that start with no properties.
        /// </summary>
        private static Part Host(string name, string level)
        {
            Part part = new Part { Name = name, Finish = "PINTADO" };
            part.SetUserProperty("QC_LEVEL", level);
            part.Reinforcements.Add(new Reinforcement());
            part.Reinforcements.Add(new Reinforcement());
            return part;
        }

        private static Hashtable Properties(ModelObject modelObject)
        {
            Hashtable properties = new Hashtable();
            modelObject.GetStringUserProperties(ref properties);
            return properties;
        }

        // As RebarParameter.Execute does once an attribute is ticked and a part is selected.
        private static void Execute()
        {
            foreach (Part item in TeklaTools.GetPartsSelect())
            {
                RebarParameter.CopyAttributes(item);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CopiesThePickedOrSelectedHostsOntoEveryBar(bool multiple)
        {
            Part first = Host("VIGA", "N1");
            Part second = Host("COLUMNA", "N2");
            // In single mode the pick takes the first part in the selection, so only first is
            // copied; in multiple mode the selection is filtered to parts, so the bar is dropped
            // and both first and second are copied.
            ModelObjectSelector.Selection.AddRange(new ModelObject[] { first, second.Reinforcements[0], second });
            ViewTools.IsMultiple = multiple;

            Execute();

            foreach (Reinforcement bar in first.Reinforcements)
            {
                Hashtable properties = Properties(bar);
                Assert.Equal("PINTADO", properties["QC_APPLICATION"]);
                Assert.Equal("VIGA", properties["QC_TYPE"]);
                Assert.Equal("N1", properties["QC_LEVEL"]);
            }
            // The second part's untouched bar gets COLUMNA only when that part was copied;
            // otherwise the key is absent and the Hashtable returns null.
            Assert.Equal(multiple ? "COLUMNA" : null, Properties(second.Reinforcements[1])["QC_TYPE"]);
        }

        [Fact]
        public void SingleModeWithNothingPickedCopiesNothing()
        {
            // With no part selected the pick throws, ReturnPartSelection returns null, and the
            // selected bar must stay without properties.
            ModelObjectSelector.Selection.Add(new Reinforcement());

            Execute();

            Assert.Empty(Properties(ModelObjectSelector.Selection[0]));
        }

        [Theory]
        [InlineData(false, "N0")]
        [InlineData(true, "N1")]
        public void ReplaceDecidesWhetherABarKeepsItsOwnValue(bool replace, string expected)
        {
            Part host = Host("VIGA", "N1");
            // The first bar already holds N0, while the second has no QC_LEVEL and receives N1
            // whichever way IsReplaceValue is set.
            host.Reinforcements[0].SetUserProperty("QC_LEVEL", "N0");
            ViewTools.IsReplaceValue = replace;

            RebarParameter.CopyAttributes(host);

            Assert.Equal(expected, Properties(host.Reinforcements[0])["QC_LEVEL"]);
            Assert.Equal("N1", Properties(host.Reinforcements[1])["QC_LEVEL"]);
        }

        [Fact]
        public void TickedApplicationAndTypeStillComeFromFinishAndName()
        {
            Part host = Host("VIGA", "N1");
            // The host's own QC_TYPE of OTRO is expected to lose to its Name, and QC_SHEET, which
            // the host lacks, comes back empty; QC_LEVEL is unticked, so the result holds exactly
            // three keys.
            host.SetUserProperty("QC_TYPE", "OTRO");
            ViewTools.EntityAttributesChecked = Ticked("QC_APPLICATION", "QC_TYPE", "QC_SHEET");

            Dictionary<string, string> attributes = RebarParameter.GetAttributes(host);

            Assert.Equal("PINTADO", attributes["QC_APPLICATION"]);
            Assert.Equal("VIGA", attributes["QC_TYPE"]);
            Assert.Equal("", attributes["QC_SHEET"]);
            Assert.Equal(3, attributes.Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheCatalogueIsBuiltInTheStateOfTodos(bool checkedAll)
        {
            ViewTools.IsCheckedAll = checkedAll;

            TeklaTools.GetEntityAttributes();

            // The catalogue is expected to hold nine attributes with distinct internal names, each
            // starting ticked or unticked as IsCheckedAll says.
            Assert.Equal(9, ViewTools.EntityAttributes.Count);
            Assert.All(ViewTools.EntityAttributes, x => Assert.Equal(checkedAll, x.IsChecked));
            Assert.Equal(9, ViewTools.EntityAttributes.Select(x => x.InternalName).Distinct().Count());
        }

        [Fact]
        public void IsModelConnectedOnlyWhileAModelIsOpen()
        {
            Assert.True(TeklaTools.IsModelConnected());

            // Connection follows the open model's name, so clearing it is enough to disconnect.
            Model.OpenModelName = null;

            Assert.False(TeklaTools.IsModelConnected());
        }
    }
}
