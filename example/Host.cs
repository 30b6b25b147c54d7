/*
 * Creates two generic lists on the site at the local URL and adds one request item to the first.
 * The item's title is the first command-line argument, and each further argument is a file path
 * read from disk as an attachment. It then runs Activity1 with the request list, the secured list
 * and the item ID as named arguments, and prints each secured item with its attachment sizes.
 */
#:project ../src/CopyListItemToSecuredList/CopyListItemToSecuredList.csproj
using System.Workflow.Runtime;
using CopyListItemToSecuredList;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WorkflowActions;

SPWeb web = new SPSite("http://localhost").OpenWeb();
SPList requests = web.Lists[web.Lists.Add("Requests", "", SPListTemplateType.GenericList)];
SPList secured = web.Lists[web.Lists.Add("Secured", "", SPListTemplateType.GenericList)];
SPListItem item = requests.Items.Add();
item["Title"] = args[0];
for (int i = 1; i < args.Length; i++)
{
    item.Attachments.Add(Path.GetFileName(args[i]), File.ReadAllBytes(args[i]));
}
// Update has to come before the workflow starts, because item.ID is read for the ListItem
// argument.
item.Update();

using (WorkflowRuntime runtime = new WorkflowRuntime())
{
    runtime.CreateWorkflow(typeof(Activity1), new Dictionary<string, object>
    {
        { "__Context", new WorkflowContext(web) },
        { "ListID", requests.ID.ToString() },
        { "ToListId", secured.ID.ToString() },
        { "ListItem", item.ID }
    }).Start();
}

foreach (SPListItem copy in secured.Items)
{
    Console.WriteLine("Item " + copy.ID + ": " + copy["Title"]);
    foreach (string name in copy.Attachments)
    {
        // UrlPrefix followed by the attachment name is the URL of that attachment's file in the
        // web.
        Console.WriteLine("  " + name + ": " + web.GetFile(copy.Attachments.UrlPrefix + name).OpenBinary().Length + " bytes");
    }
}
