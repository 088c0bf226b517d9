/*
 * Publishes the SiparisVer operation as a sequential workflow service. Its single ReceiveActivity
 * may create a new instance per call and binds the incoming urun parameter to
 * receiveActivity1_urun1. It then runs a child CodeActivity that logs the order and sets the reply
 * text, which is bound back as the operation's return value.
 */
#pragma warning disable 1591

namespace WFSiparisKutuphanesi {
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    
    
    /// <summary>
    ///WorkFlow Servisi Olarak Yayınlanması için SiparisKutuphanesi isimli bir WorkFlow kütüphanesi açıyoruz.
    ///</summary>
    [System.Workflow.ComponentModel.Compiler.WorkflowMarkupSourceAttribute("c:\\Vs2005Projects\\WCF Samples\\WFServisleri\\WFSiparisKutuphanesi\\WFSiparis.xoml", "2009A736E69FF553824CD0C222891FB2")]
    public class WFSiparis : SequentialWorkflowActivity {
        
        private CodeActivity codeActivity1;
        
        private ReceiveActivity receiveActivity1;
        
        /// <summary>
        /// InitializeComponent's ActivityBind paths refer to these registered names as strings, so
        /// a rename must change both places.
        /// </summary>
        public static DependencyProperty receiveActivity1_urun1Property = System.Workflow.ComponentModel.DependencyProperty.Register("receiveActivity1_urun1", typeof(UrunBilgisi), typeof(WFSiparis));
        
        public static DependencyProperty receiveActivity1__ReturnValue_1Property = System.Workflow.ComponentModel.DependencyProperty.Register("receiveActivity1__ReturnValue_1", typeof(string), typeof(WFSiparis));
        
        public WFSiparis() {
            this.InitializeComponent();
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Parameters")]
        public WFSiparisKutuphanesi.UrunBilgisi receiveActivity1_urun1 {
            get {
                return ((WFSiparisKutuphanesi.UrunBilgisi)(this.GetValue(WFSiparis.receiveActivity1_urun1Property)));
            }
            set {
                this.SetValue(WFSiparis.receiveActivity1_urun1Property, value);
            }
        }
        
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Parameters")]
        public string receiveActivity1__ReturnValue_1 {
            get {
                return ((string)(this.GetValue(WFSiparis.receiveActivity1__ReturnValue_1Property)));
            }
            set {
                this.SetValue(WFSiparis.receiveActivity1__ReturnValue_1Property, value);
            }
        }
        
        /// <summary>
        /// Runs inside the receive scope after the request is bound, so the order is available; a
        /// null urun from the client makes these reads throw.
        /// </summary>
        private void SiparisiIsle(object sender, System.EventArgs e) {
            System.Console.WriteLine("Adet talebi : {0} Urun Numarası : {1} İstek Tarihi : {2}", this.receiveActivity1_urun1.Adet, this.receiveActivity1_urun1.UrunKodu, this.receiveActivity1_urun1.SiparisTarihi.ToString());
            // Set before the ReceiveActivity completes, because the "(ReturnValue)" binding reads
            // this property for the response.
            receiveActivity1__ReturnValue_1 = "Istek Alınmıştır";
        }
        
        /// <summary>
        /// Child activities can only be added while CanModifyActivities is true, so it is switched
        /// back off at the end.
        /// </summary>
        private void InitializeComponent() {
            this.CanModifyActivities = true;
            ActivityBind donusBaglantisi = new ActivityBind();
            WorkflowParameterBinding donusParametresi = new WorkflowParameterBinding();
            ActivityBind urunBaglantisi = new ActivityBind();
            WorkflowParameterBinding urunParametresi = new WorkflowParameterBinding();
            TypedOperationInfo operasyonBilgisi = new TypedOperationInfo();
            WorkflowServiceAttributes servisOzellikleri = new WorkflowServiceAttributes();
            this.codeActivity1 = new CodeActivity();
            this.receiveActivity1 = new ReceiveActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new System.EventHandler(this.SiparisiIsle);
            // 
            // receiveActivity1
            // 
            this.receiveActivity1.Activities.Add(this.codeActivity1);
            this.receiveActivity1.CanCreateInstance = true;
            this.receiveActivity1.Name = "receiveActivity1";
            donusBaglantisi.Name = "WFSiparis";
            donusBaglantisi.Path = "receiveActivity1__ReturnValue_1";
            donusParametresi.ParameterName = "(ReturnValue)";
            donusParametresi.SetBinding(WorkflowParameterBinding.ValueProperty, donusBaglantisi);
            urunBaglantisi.Name = "WFSiparis";
            urunBaglantisi.Path = "receiveActivity1_urun1";
            urunParametresi.ParameterName = "urun";
            urunParametresi.SetBinding(WorkflowParameterBinding.ValueProperty, urunBaglantisi);
            this.receiveActivity1.ParameterBindings.Add(donusParametresi);
            this.receiveActivity1.ParameterBindings.Add(urunParametresi);
            operasyonBilgisi.ContractType = typeof(ISiparisSozlesmesi);
            operasyonBilgisi.Name = "SiparisVer";
            this.receiveActivity1.ServiceOperationInfo = operasyonBilgisi;
            servisOzellikleri.ConfigurationName = "WFSiparisKutuphanesi.WFSiparis";
            servisOzellikleri.Name = "WFSiparis";
            // 
            // WFSiparis
            // 
            this.Activities.Add(this.receiveActivity1);
            this.Name = "WFSiparis";
            this.SetValue(ReceiveActivity.WorkflowServiceAttributesProperty, servisOzellikleri);
            this.CanModifyActivities = false;
        }
    }
}

#pragma warning restore 1591
