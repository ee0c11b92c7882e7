/*
 * Main window of a Tekla model tool: it shows the connected model's name, can collapse to a strip
 * and back, and lists entity attributes in a tree view that a search box filters. Pressing the run
 * button copies the replace checkbox, the multiple-mode radio button and the checked attributes
 * into static ViewTools properties, then calls RebarParameter.Execute. ViewTools is therefore the
 * shared state between this window and the execution code, and it must be filled before Execute
 * runs. The check-all button reloads the attribute list through TeklaTools and shows it again.
 */
using QCLibraryTekla;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Tekla.Structures.Model.UI;
using SolraTo.Properties;
using static SolraTo.ViewModel;

namespace SolraTo
{

    public partial class ViewMain : Window
    {
        /// <summary>
        /// Full height captured once in the constructor and restored when the window expands again.
        /// </summary>
        private static double ThisHeight;
        private static bool IsMinimize;
        public string projectVersion = CommonAssemblyInfo.Number;

        public ViewMain()
        {
            InitializeComponent();
            ThisHeight = Height;
            IsMinimize = false;
            // Without a model connection the status label keeps its design-time content.
            if (TeklaTools.IsModelConnected())
            {
                lblStatus.Content = TeklaTools.MyModel.GetInfo().ModelName;
                lblStatus.Foreground = Brushes.Gray;
                lblStatus.FontSize = 10;
            }

        }

        /// <summary>
        /// Toggles between a 70-unit strip and the saved height; for example, a 400-unit window
        /// goes to 70 and back to 400.
        /// </summary>
        public void ChangeHeight()
        {
            if (IsMinimize)
            {
                Height = ThisHeight;
                IsMinimize = false;
            }
            else
            {
                Height = 70;
                IsMinimize = true;
            }
        }

        private void TitleButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ChangeHeight();
        }

        public string ProjectVersion
        {
            get
            {
                return projectVersion;
            }
            set
            {
                projectVersion = value;
            }
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is not pressed, so the exception is
                // swallowed.
                this.DragMove();
            }
            catch { }
        }


        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #region Events

        private void imgLogo_Loaded(object sender, RoutedEventArgs e)
        {
            //Logo App
            var imageLogo = Properties.Resources.Icon;
            var _srcImageLogo = ImageUti.GetImageSource(imageLogo);
            Icon = _srcImageLogo;
            imgLogo.Source = _srcImageLogo;
            var imageParameters = Properties.Resources._300_Parameters;
            var _srcImageParameters = ImageUti.GetImageSource(imageParameters);
            Icon = _srcImageParameters;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ViewTools.IsReplaceValue = (bool)chkReplace.IsChecked;
            ViewTools.IsMultiple = (bool)rbtnMultiple.IsChecked;
            ViewTools.EntityAttributesChecked = GetEntityAttributesChecked();
            RebarParameter.Execute();
        }

        /// <summary>
        /// Reads the tree's current ItemsSource, so while a search filter is active only checked
        /// items that are still shown are returned.
        /// </summary>
        private List<EntityAttribute> GetEntityAttributesChecked()
        {
            var lst = new List<EntityAttribute>();
            var entityAttributes = this.treeView.ItemsSource;
            foreach (var item in entityAttributes)
            {
                var entityAttribute = item as EntityAttribute;
                if (entityAttribute.IsChecked != true)
                {
                    continue;
                }
                lst.Add(entityAttribute);
            }
            return lst;
        }

        private void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
            // When the box holds the placeholder, all of its text is selected so typing replaces
            // it.
            if (Search.Text == "Buscar")
            {
                Search.Select(0, Search.Text.Length);
            }
            else
            {
                // Upper-casing both sides makes the name match case-insensitive; for example,
                // "bar" matches "REBAR_1".
                var lstSearchResults = ViewTools.EntityAttributes.Where(x => x.Name.ToUpper().Contains(Search.Text.ToUpper()));
                treeView.ItemsSource = lstSearchResults;
            }
        }

        private void CheckedAll_Click(object sender, RoutedEventArgs e)
        {
            if(ViewTools.IsCheckedAll)
            {
                ViewTools.IsCheckedAll = false;
            }
            else
            {
                ViewTools.IsCheckedAll = true;
            }
            // Reloads the attributes after the flag flips, and resetting ItemsSource drops any
            // active search filter.
            TeklaTools.GetEntityAttributes();
            treeView.ItemsSource = ViewTools.EntityAttributes;
        }

        #endregion
    }
}
