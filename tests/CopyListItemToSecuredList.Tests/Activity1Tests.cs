/*
 * xUnit tests that run Activity1 through the workflow runtime with the same four named arguments
 * as the host. The first test gives one item with an extra field and two attachments and expects
 * exactly one secured item with equal values and bytes. The second test passes an unknown list ID
 * and expects KeyNotFoundException with the secured list still empty.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Runtime;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WorkflowActions;
using Xunit;

namespace CopyListItemToSecuredList.Tests
{
    public class Activity1Tests
    {
        /// <summary>
        /// The web is static and shared by every test, but the lists are instance fields; xUnit
        /// builds a new class instance for each test, so each test gets its own Requests and
        /// Secured lists.
        /// </summary>
        private static SPWeb web = new SPSite("http://localhost").OpenWeb();
        private SPList requests = web.Lists[web.Lists.Add("Requests", "", SPListTemplateType.GenericList)];
        private SPList secured = web.Lists[web.Lists.Add("Secured", "", SPListTemplateType.GenericList)];

        /// <summary>
        /// listId is a parameter so the failure test can pass a list that does not exist, while the
        /// target is always this instance's secured list.
        /// </summary>
        private void Run(string listId, int listItem)
        {
            using (WorkflowRuntime runtime = new WorkflowRuntime())
            {
                runtime.CreateWorkflow(typeof(Activity1), new Dictionary<string, object>
                {
                    { "__Context", new WorkflowContext(web) },
                    { "ListID", listId },
                    { "ToListId", secured.ID.ToString() },
                    { "ListItem", listItem }
                }).Start();
            }
        }

        [Fact]
        public void CopiesFieldsAndAttachmentsIntoOneNewSecuredItem()
        {
            // Amount is added to both lists so the test checks a field beyond the built-in Title.
            requests.Fields.Add("Amount", SPFieldType.Text, false);
            secured.Fields.Add("Amount", SPFieldType.Text, false);
            SPListItem item = requests.Items.Add();
            item["Title"] = "Travel request";
            item["Amount"] = "120";
            item.Attachments.Add("quote.pdf", new byte[] { 1, 2, 3 });
            item.Attachments.Add("notes.txt", new byte[] { 4, 5 });
            item.Update();

            Run(requests.ID.ToString(), item.ID);

            Assert.Equal(1, secured.Items.Count);
            // The secured list is new for this test, so its first item gets ID 1.
            SPListItem copy = secured.GetItemById(1);
            Assert.Equal("Travel request", copy["Title"]);
            Assert.Equal("120", copy["Amount"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, web.GetFile(copy.Attachments.UrlPrefix + "quote.pdf").OpenBinary());
            Assert.Equal(new byte[] { 4, 5 }, web.GetFile(copy.Attachments.UrlPrefix + "notes.txt").OpenBinary());
        }

        [Fact]
        public void UnknownListIdThrowsAndLeavesSecuredListEmpty()
        {
            Assert.Throws<KeyNotFoundException>(() => Run(Guid.NewGuid().ToString(), 1));
            Assert.Equal(0, secured.Items.Count);
        }
    }
}
