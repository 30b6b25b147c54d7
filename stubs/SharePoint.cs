// Stand-in for the SharePoint 2007 server: sites, lists, items and attachment files kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SharePoint
{
    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        /// <summary>
        /// This stub runs the delegate directly under the caller's identity, unlike SharePoint,
        /// which runs it as the application pool account.
        /// </summary>
        public static void RunWithElevatedPrivileges(CodeToRunElevated secureCode)
        {
            secureCode();
        }
    }

    public class SPSite : IDisposable
    {
        private static Dictionary<string, SPWeb> webs = new Dictionary<string, SPWeb>();

        public SPSite(string url)
        {
            Url = url;
            if (!webs.ContainsKey(url))
            {
                webs[url] = new SPWeb(this);
            }
        }

        public string Url { get; }

        public SPWeb OpenWeb()
        {
            return webs[Url];
        }

        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        internal Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        internal SPWeb(SPSite site)
        {
            Site = site;
            Lists = new SPListCollection(this);
        }

        public SPSite Site { get; }

        public SPListCollection Lists { get; }

        public SPFile GetFile(string url)
        {
            return new SPFile(files[url]);
        }

        public void Dispose()
        {
        }
    }

    public enum SPListTemplateType
    {
        GenericList
    }

    public class SPListCollection
    {
        private SPWeb web;
        private Dictionary<Guid, SPList> lists = new Dictionary<Guid, SPList>();

        internal SPListCollection(SPWeb web)
        {
            this.web = web;
        }

        public SPList this[Guid id]
        {
            get { return lists[id]; }
        }

        /// <summary>
        /// This stub ignores description and templateType, so every title creates the same kind of
        /// list.
        /// </summary>
        public Guid Add(string title, string description, SPListTemplateType templateType)
        {
            SPList list = new SPList(title, web);
            lists[list.ID] = list;
            return list.ID;
        }
    }

    public class SPList
    {
        internal SPList(string title, SPWeb parentWeb)
        {
            Title = title;
            ParentWeb = parentWeb;
            Items = new SPListItemCollection(this);
        }

        public Guid ID { get; } = Guid.NewGuid();

        public string Title { get; }

        public SPWeb ParentWeb { get; }

        public SPFieldCollection Fields { get; } = new SPFieldCollection();

        public SPListItemCollection Items { get; }

        public SPListItem GetItemById(int id)
        {
            return Items.items.First(item => item.ID == id);
        }
    }

    public enum SPFieldType
    {
        Text
    }

    public class SPField
    {
        internal SPField(string internalName, bool readOnlyField)
        {
            InternalName = internalName;
            ReadOnlyField = readOnlyField;
        }

        public string InternalName { get; }

        public bool ReadOnlyField { get; }
    }

    public class SPFieldCollection
    {
        private List<SPField> fields = new List<SPField> { new SPField("ID", true), new SPField("Title", false), new SPField("Attachments", false) };

        /// <summary>
        /// This stub ignores type and required and uses the display name as the internal name;
        /// SharePoint's Add also returns the internal name, which this stub does not.
        /// </summary>
        public void Add(string displayName, SPFieldType type, bool required)
        {
            fields.Add(new SPField(displayName, false));
        }

        public IEnumerator<SPField> GetEnumerator()
        {
            return fields.GetEnumerator();
        }
    }

    public class SPListItemCollection
    {
        private SPList list;
        internal List<SPListItem> items = new List<SPListItem>();

        internal SPListItemCollection(SPList list)
        {
            this.list = list;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SPListItem Add()
        {
            return new SPListItem(list);
        }

        public IEnumerator<SPListItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class SPListItem
    {
        internal SPList list;
        private Dictionary<string, object> values = new Dictionary<string, object>();

        internal SPListItem(SPList list)
        {
            this.list = list;
            Attachments = new SPAttachmentCollection(this);
        }

        public int ID { get; private set; }

        /// <summary>
        /// This stub reads and writes any name, with no check against the list's fields, and an
        /// unknown name reads as null; SharePoint throws for a field the list does not have.
        /// </summary>
        public object this[string internalName]
        {
            get
            {
                object value;
                values.TryGetValue(internalName, out value);
                return value;
            }
            set { values[internalName] = value; }
        }

        public SPAttachmentCollection Attachments { get; }

        public void Update()
        {
            if (ID == 0)
            {
                ID = list.Items.Count + 1;
                list.Items.items.Add(this);
            }
            foreach (KeyValuePair<string, byte[]> file in Attachments.files)
            {
                list.ParentWeb.files[Attachments.UrlPrefix + file.Key] = file.Value;
            }
        }
    }

    public class SPAttachmentCollection
    {
        private SPListItem item;
        internal Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

        internal SPAttachmentCollection(SPListItem item)
        {
            this.item = item;
        }

        public string UrlPrefix
        {
            get { return item.list.ParentWeb.Site.Url + "/Lists/" + item.list.Title + "/Attachments/" + item.ID + "/"; }
        }

        public void Add(string fileName, byte[] data)
        {
            files[fileName] = data;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return files.Keys.GetEnumerator();
        }
    }

    public class SPFile
    {
        private byte[] data;

        internal SPFile(byte[] data)
        {
            this.data = data;
        }

        public byte[] OpenBinary()
        {
            return data;
        }
    }
}

namespace Microsoft.SharePoint.WorkflowActions
{
    public class WorkflowContext
    {
        public WorkflowContext(SPWeb web)
        {
            Web = web;
        }

        public SPWeb Web { get; }

        public SPListItem GetListItem(SPList list, int id)
        {
            return list.GetItemById(id);
        }
    }
}
