// Yerine geçen: .NET 3.5'in WorkflowServiceHost'u (System.WorkflowServices) bu makinelerde yok.
// Mono'nun gerçek WCF'i üzerinde sade bir sunucu; sözleşmeyi iş akışının ReceiveActivity'sinden alır.
namespace System.ServiceModel {
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public class WorkflowServiceHost : ServiceHostBase {
        private readonly Type isAkisiTipi;

        public WorkflowServiceHost(Type workflowType, params Uri[] baseAddresses) {
            this.isAkisiTipi = workflowType;
            this.InitializeDescription(new UriSchemeKeyedCollection(baseAddresses));
        }

        protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts) {
            CompositeActivity kok = (CompositeActivity)Activator.CreateInstance(this.isAkisiTipi);
            WorkflowServiceAttributes ozellikler = (WorkflowServiceAttributes)kok.GetValue(ReceiveActivity.WorkflowServiceAttributesProperty);
            ServiceDescription tanim = new ServiceDescription { Name = ozellikler.Name, ConfigurationName = ozellikler.ConfigurationName, ServiceType = this.isAkisiTipi };
            implementedContracts = new Dictionary<string, ContractDescription>();
            foreach (ReceiveActivity alma in kok.Activities.OfType<ReceiveActivity>()) {
                ContractDescription sozlesme = ContractDescription.GetContract(alma.ServiceOperationInfo.ContractType);
                implementedContracts[sozlesme.ConfigurationName] = sozlesme;
            }
            return tanim;
        }

        protected override void InitializeRuntime() {
            base.InitializeRuntime();
            foreach (ChannelDispatcher kanal in this.ChannelDispatchers) {
                foreach (EndpointDispatcher uc in kanal.Endpoints) {
                    // Mono'nun kendi yardım sayfası uç noktası iş akışına gitmez.
                    ServiceEndpoint nokta = this.Description.Endpoints.FirstOrDefault(e => e.Contract.Name == uc.ContractName && e.Contract.Namespace == uc.ContractNamespace);
                    if (nokta == null) {
                        continue;
                    }
                    foreach (DispatchOperation islem in uc.DispatchRuntime.Operations) {
                        // Contracts come only from ReceiveActivity children directly under the
                        // root, and CanCreateInstance is never read. As a result, each call runs
                        // on the fresh workflow object that WCF creates, where .NET 3.5's host
                        // would route calls to a persisted instance.
                        islem.Invoker = new IsAkisiCagiricisi(islem.Name, nokta.Contract.Operations.Find(islem.Name).SyncMethod.GetParameters());
                    }
                }
            }
        }

        /// <summary>
        /// Her çağrıda WCF'in açtığı yeni iş akışı örneğine parametreleri ParameterBindings ile bağlar,
        /// ReceiveActivity'nin içindekileri çalıştırır ve "(ReturnValue)" bağlamasının değerini döner.
        /// </summary>
        private sealed class IsAkisiCagiricisi : IOperationInvoker {
            private readonly string islemAdi;

            private readonly ParameterInfo[] parametreler;

            public IsAkisiCagiricisi(string islemAdi, ParameterInfo[] parametreler) {
                this.islemAdi = islemAdi;
                this.parametreler = parametreler;
            }

            public bool IsSynchronous {
                get {
                    return true;
                }
            }

            public object[] AllocateInputs() {
                return new object[this.parametreler.Length];
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs) {
                CompositeActivity kok = (CompositeActivity)instance;
                ReceiveActivity alma = kok.Activities.OfType<ReceiveActivity>().First(a => a.ServiceOperationInfo.Name == this.islemAdi);
                foreach (WorkflowParameterBinding baglanti in alma.ParameterBindings.Where(b => b.ParameterName != "(ReturnValue)")) {
                    int sira = Array.FindIndex(this.parametreler, p => p.Name == baglanti.ParameterName);
                    baglanti.GetBinding(WorkflowParameterBinding.ValueProperty).SetRuntimeValue(kok, inputs[sira]);
                }
                alma.Calistir();
                outputs = new object[0];
                WorkflowParameterBinding donus = alma.ParameterBindings.FirstOrDefault(b => b.ParameterName == "(ReturnValue)");
                return donus == null ? null : donus.GetBinding(WorkflowParameterBinding.ValueProperty).GetRuntimeValue(kok);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) {
                throw new NotSupportedException();
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) {
                throw new NotSupportedException();
            }
        }
    }
}
