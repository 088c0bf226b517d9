// Yerine geçen: WF 3.5 çalışma zamanı bu makinelerde yok (Mono'nun System.Workflow.* derlemeleri boş).
// Yalnız src/ ve WorkflowServiceHost'un çağırdığı üyeler; tasarımcı, doğrulama, kalıcılık, izleme yok.
namespace System.Workflow.ComponentModel {
    using System.Collections.Generic;
    using System.Linq;

    public sealed class DependencyProperty {
        private static readonly List<DependencyProperty> kayitlar = new List<DependencyProperty>();

        private string ad;

        private Type sahipTipi;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType) {
            DependencyProperty ozellik = new DependencyProperty { ad = name, sahipTipi = ownerType };
            kayitlar.Add(ozellik);
            return ozellik;
        }

        public static DependencyProperty FromName(string propertyName, Type ownerType) {
            return kayitlar.Find(o => o.ad == propertyName && o.sahipTipi.IsAssignableFrom(ownerType));
        }
    }

    public class DependencyObject {
        private readonly Dictionary<DependencyProperty, object> degerler = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dependencyProperty) {
            object deger;
            this.degerler.TryGetValue(dependencyProperty, out deger);
            return deger;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value) {
            this.degerler[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind) {
            this.SetValue(dependencyProperty, bind);
        }

        public ActivityBind GetBinding(DependencyProperty dependencyProperty) {
            return this.GetValue(dependencyProperty) as ActivityBind;
        }
    }

    public class Activity : DependencyObject {
        public string Name { get; set; }

        internal virtual void Calistir() {
        }

        internal virtual Activity Bul(string ad) {
            return this.Name == ad ? this : null;
        }
    }

    public class CompositeActivity : Activity {
        public List<Activity> Activities { get; } = new List<Activity>();

        /// <summary>
        /// This flag guards nothing here: Activities is a plain list that accepts changes whatever
        /// its value, whereas in WF adding to the collection while it is false throws.
        /// </summary>
        protected bool CanModifyActivities { get; set; }

        internal override void Calistir() {
            foreach (Activity etkinlik in this.Activities) {
                etkinlik.Calistir();
            }
        }

        internal override Activity Bul(string ad) {
            return base.Bul(ad) ?? this.Activities.Select(e => e.Bul(ad)).FirstOrDefault(e => e != null);
        }
    }

    /// <summary>
    /// Name, bağlamanın çözüldüğü kökte o adı taşıyan etkinliği; Path, o etkinliğin tipine
    /// DependencyProperty.Register ile o adla kaydedilmiş özelliği gösterir.
    /// </summary>
    public sealed class ActivityBind {
        public string Name { get; set; }

        public string Path { get; set; }

        public object GetRuntimeValue(Activity activity) {
            Activity hedef = activity.Bul(this.Name);
            return hedef.GetValue(DependencyProperty.FromName(this.Path, hedef.GetType()));
        }

        public void SetRuntimeValue(Activity activity, object value) {
            Activity hedef = activity.Bul(this.Name);
            hedef.SetValue(DependencyProperty.FromName(this.Path, hedef.GetType()), value);
        }
    }

    public sealed class WorkflowParameterBinding : DependencyObject {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(WorkflowParameterBinding));

        public string ParameterName { get; set; }
    }
}

namespace System.Workflow.ComponentModel.Compiler {
    public sealed class WorkflowMarkupSourceAttribute : Attribute {
        /// <summary>
        /// Both arguments are discarded here; the WF attribute keeps them as its FileName and
        /// MD5Digest properties.
        /// </summary>
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest) {
        }
    }
}

namespace System.Workflow.Activities {
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;

    public class SequentialWorkflowActivity : CompositeActivity {
    }

    public sealed class CodeActivity : Activity {
        public event EventHandler ExecuteCode;

        internal override void Calistir() {
            if (this.ExecuteCode != null) {
                this.ExecuteCode(this, EventArgs.Empty);
            }
        }
    }

    public sealed class ReceiveActivity : CompositeActivity {
        public static readonly DependencyProperty WorkflowServiceAttributesProperty = DependencyProperty.Register("WorkflowServiceAttributes", typeof(WorkflowServiceAttributes), typeof(ReceiveActivity));

        public bool CanCreateInstance { get; set; }

        public List<WorkflowParameterBinding> ParameterBindings { get; } = new List<WorkflowParameterBinding>();

        public TypedOperationInfo ServiceOperationInfo { get; set; }
    }

    public sealed class TypedOperationInfo {
        public Type ContractType { get; set; }

        public string Name { get; set; }
    }

    public sealed class WorkflowServiceAttributes {
        public string ConfigurationName { get; set; }

        public string Name { get; set; }
    }
}
