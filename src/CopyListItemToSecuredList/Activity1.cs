namespace CopyListItemToSecuredList {
    using CopyListItemToSecuredList.Properties;
    using System;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Diagnostics;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.WorkflowActions;


    public partial class Activity1 : SequenceActivity 
    {

        private EventLog _eventLog;

        SPList sourceList;

        public Activity1()
        {
            InitializeComponent();
        }

        private void _mainCodeActivity_ExecuteCode(object sender, EventArgs e)
        {
            SPSecurity.RunWithElevatedPrivileges(delegate()
            {

                // Only objects created inside the elevated delegate get elevated rights, so the
                // destination is reached through this new site while the source stays under the
                // caller's context. OpenWeb here returns the site collection's top-level web.
                using (SPSite site = new SPSite(__Context.Web.Site.Url.ToString()))
                using (SPWeb web = site.OpenWeb())
                {

                    sourceList = __Context.Web.Lists[new Guid(ListID)];

                    Microsoft.SharePoint.SPListItem sourceListItem = __Context.GetListItem(sourceList, ListItem);

                    // ToListId must be the GUID string of a list in that top-level web; otherwise
                    // the Guid constructor throws.
                    Microsoft.SharePoint.SPList destinationList = web.Lists[new Guid(ToListId)];

                    // Nothing is saved until Update below commits fields and attachments together.
                    Microsoft.SharePoint.SPListItem destinationListItem = destinationList.Items.Add();

                    // Loop for Copy Item Fields..
                    foreach (Microsoft.SharePoint.SPField sourceField in sourceList.Fields)
                    {
                        // Read-only fields cannot be written, and attachments are copied as files
                        // below.
                        if (!sourceField.ReadOnlyField && sourceField.InternalName != "Attachments")
                        {
                            destinationListItem[sourceField.InternalName] = sourceListItem[sourceField.InternalName];

                        }

                    }

                    // Loop for Copy Item Attachment Fields..
                    foreach (string fileName in sourceListItem.Attachments)
                    {
                        SPFile sourceFile = sourceList.ParentWeb.GetFile(sourceListItem.Attachments.UrlPrefix + fileName);
                        // Each attachment is read fully into memory.
                        byte[] binary = sourceFile.OpenBinary();
                        destinationListItem.Attachments.Add(fileName, binary);

                    }
                    // Update Item..
                    destinationListItem.Update();
                }
            });
        }

    }
}
