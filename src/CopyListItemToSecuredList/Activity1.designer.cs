namespace CopyListItemToSecuredList {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Diagnostics;
    
    
    public partial class Activity1 {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            this._mainCodeActivity = new System.Workflow.Activities.CodeActivity();
            // 
            // _mainCodeActivity
            // 
            this._mainCodeActivity.Name = "_mainCodeActivity";
            this._mainCodeActivity.ExecuteCode += new System.EventHandler(this._mainCodeActivity_ExecuteCode);
            // 
            // Activity1
            // 
            this.Activities.Add(this._mainCodeActivity);
            this.Name = "Activity1";
            this.CanModifyActivities = false;
            
        }
        
        private CodeActivity _mainCodeActivity;
        
        #region Activity1 Members
        
        public static DependencyProperty ListIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ListID", typeof(string), typeof(CopyListItemToSecuredList.Activity1));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [ValidationOption(ValidationOption.Required)]
        public string ListID {
            get {
                return ((string)(base.GetValue(CopyListItemToSecuredList.Activity1.ListIDProperty)));
            }
            set {
                base.SetValue(CopyListItemToSecuredList.Activity1.ListIDProperty, value);
            }
        }
        
        public static DependencyProperty ListItemProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ListItem", typeof(int), typeof(CopyListItemToSecuredList.Activity1));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [ValidationOption(ValidationOption.Required)]
        public int ListItem {
            get {
                return ((int)(base.GetValue(CopyListItemToSecuredList.Activity1.ListItemProperty)));
            }
            set {
                base.SetValue(CopyListItemToSecuredList.Activity1.ListItemProperty, value);
            }
        }
        
        public static DependencyProperty ToListIdProperty = System.Workflow.ComponentModel.DependencyProperty.Register("ToListId", typeof(System.String), typeof(CopyListItemToSecuredList.Activity1));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [ValidationOption(ValidationOption.Required)]
        public string ToListId {
            get {
                return ((string)(base.GetValue(CopyListItemToSecuredList.Activity1.ToListIdProperty)));
            }
            set {
                base.SetValue(CopyListItemToSecuredList.Activity1.ToListIdProperty, value);
            }
        }
        
        public static DependencyProperty __ContextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("__Context", typeof(Microsoft.SharePoint.WorkflowActions.WorkflowContext), typeof(CopyListItemToSecuredList.Activity1));
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [ValidationOption(ValidationOption.Required)]
        [Description("Tool to copy items to a secure list.")]
        [Category("Copy Items.")]
        [Browsable(true)]
        public Microsoft.SharePoint.WorkflowActions.WorkflowContext __Context {
            get {
                return ((Microsoft.SharePoint.WorkflowActions.WorkflowContext)(base.GetValue(CopyListItemToSecuredList.Activity1.__ContextProperty)));
            }
            set {
                base.SetValue(CopyListItemToSecuredList.Activity1.__ContextProperty, value);
            }
        }
        #endregion
    }
}
