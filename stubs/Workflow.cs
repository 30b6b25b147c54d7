// Stand-in for Windows Workflow Foundation 3: activities run in order, in memory, on the calling thread.
using System.Collections.Generic;

namespace System.Workflow.ComponentModel.Serialization
{
    internal class Placeholder
    {
    }
}

namespace System.Workflow.ComponentModel.Design
{
    internal class Placeholder
    {
    }
}

namespace System.Workflow.Activities.Rules
{
    internal class Placeholder
    {
    }
}

namespace System.Workflow.ComponentModel.Compiler
{
    public enum ValidationOption
    {
        Required
    }

    public class ValidationOptionAttribute : Attribute
    {
        public ValidationOptionAttribute(ValidationOption validationOption)
        {
        }
    }
}

namespace System.Workflow.ComponentModel
{
    public class DependencyProperty
    {
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty();
        }
    }

    public class Activity
    {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public string Name { get; set; }

        /// <summary>
        /// A property that was never set throws KeyNotFoundException in this stub, where Workflow
        /// Foundation returns the property's default value.
        /// </summary>
        public object GetValue(DependencyProperty dependencyProperty)
        {
            return values[dependencyProperty];
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            values[dependencyProperty] = value;
        }

        internal virtual void Execute()
        {
        }
    }

    public class CompositeActivity : Activity
    {
        public IList<Activity> Activities { get; } = new List<Activity>();

        protected bool CanModifyActivities { get; set; }

        internal override void Execute()
        {
            foreach (Activity activity in Activities)
            {
                activity.Execute();
            }
        }
    }
}

namespace System.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    public class SequenceActivity : CompositeActivity
    {
    }

    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        internal override void Execute()
        {
            ExecuteCode(this, EventArgs.Empty);
        }
    }
}

namespace System.Workflow.Runtime
{
    using System.Workflow.ComponentModel;

    public class WorkflowRuntime : IDisposable
    {
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            Activity root = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                workflowType.GetProperty(argument.Key).SetValue(root, argument.Value);
            }
            return new WorkflowInstance(root);
        }

        public void Dispose()
        {
        }
    }

    public class WorkflowInstance
    {
        private Activity root;

        internal WorkflowInstance(Activity root)
        {
            this.root = root;
        }

        /// <summary>
        /// This stub runs the whole workflow to its end on the calling thread before returning,
        /// unlike Workflow Foundation, whose default scheduler runs instances on pooled threads.
        /// </summary>
        public void Start()
        {
            root.Execute();
        }
    }
}
