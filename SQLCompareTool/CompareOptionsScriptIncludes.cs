/*
 * Collects yes/no scripting choices from check boxes and hands them to listeners. When Script Now
 * is clicked, each box's Checked state is copied into the matching field of returnOptions, and
 * then choicesUpdated is raised. The event carries no data, so a subscriber must read the choices
 * from returnOptions. Until the first click, returnOptions keeps the values it was created with.
 */
using System;
using System.Windows.Forms;
using static Model.Model;

namespace SQLCompareTool
{
    public partial class CompareOptionsScriptIncludes : Form
    {

        /// <summary>
        /// Created once with the form and overwritten field by field on every Script Now click, so
        /// a listener that keeps this reference also sees later clicks.
        /// </summary>
        public OptionsSelected returnOptions = new OptionsSelected();


        public CompareOptionsScriptIncludes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Raises choicesUpdated with this form as sender and null event data, so handlers must not
        /// use the EventArgs. The null check turns a click with no subscriber into a no-op.
        /// </summary>
        void UpdateChoices()
        {
            if (choicesUpdated != null)
            {
                choicesUpdated(this, null);
            }
        }
        public event EventHandler choicesUpdated;

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btnScriptNow_Click(object sender, EventArgs e)
        {
            // Control names and option field names differ in case (DRI and Dri, Xml and XML). Match
            // each pair as written here when adding an option.
            returnOptions.chkAssemblies = chkAssemblies.Checked;
            returnOptions.chkClusteredIndexes = chkClusteredIndexes.Checked;
            returnOptions.chkCollation = chkCollation.Checked;
            returnOptions.chkDriChecks = chkDRIChecks.Checked;
            returnOptions.chkDriClustered = chkDRIClustered.Checked;
            returnOptions.chkDriDefaults = chkDRIDefaults.Checked;
            returnOptions.chkDriForeignKeys = chkDRIForeignKeys.Checked;
            returnOptions.chkDriIndexes = chkDRIIndexes.Checked;
            returnOptions.chkDriNonClustered = chkDRINonClustered.Checked;
            returnOptions.chkDriPrimaryKeys = chkDRIPrimaryKeys.Checked;
            returnOptions.chkDriUniqueKeys = chkDRIUniqueKeys.Checked;
            returnOptions.chkDriWithNoCheck = chkDRIWithNoCheck.Checked;
            returnOptions.chkExtendedProperties = chkExtendedProperties.Checked;
            returnOptions.chkFileGroup = chkFileGroup.Checked;
            returnOptions.chkFileStream = chkFileStream.Checked;
            returnOptions.chkFileStreamColumn = chkFileStreamColumn.Checked;
            returnOptions.chkFullTextCatalogs = chkFullTextCatalogs.Checked;
            returnOptions.chkFullTextIndexes = chkFullTextIndexes.Checked;
            returnOptions.chkFullTextStopLists = chkFullTextStopLists.Checked;
            returnOptions.chkIdentities = chkIdentities.Checked;
            returnOptions.chkIndexes = chkIndexes.Checked;
            returnOptions.chkIndexPartitionSchemes = chkIndexPartitionSchemes.Checked;
            returnOptions.chkNonClusteredIndexes = chkNonClusteredIndexes.Checked;
            returnOptions.chkTablePartitionSchemes = chkTablePartitionSchemes.Checked;
            returnOptions.chkTriggers = chkTriggers.Checked;
            returnOptions.chkXMLIndexes = chkXmlIndexes.Checked;
            returnOptions.chkScriptDrops = chkScriptDrops.Checked;
            returnOptions.chkScriptIfExists = chkScriptIfExists.Checked;

            // Raised only after every field has been copied, so handlers always see a complete set
            // of choices from the same click.
            UpdateChoices();
        }
    }
}
