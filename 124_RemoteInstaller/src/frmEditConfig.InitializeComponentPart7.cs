namespace Remote_Installer
{
    public partial class frmEditConfig
    {
        /// <summary>
        /// Part 7 of InitializeComponent set the properties and the nesting of the controls created as
        /// tabPage13 to tabPage26 and their children (frmEditConfig.InitializeComponent.cs), copies of pages that, like
        /// tabPage6 to tabPage12 of Part 6, no tab control holds: nothing shows them and no code reads them.
        /// Their layout is not known; they stay as created.
        /// </summary>
        private void InitializeComponentPart7()
        {
        }
    }
}
