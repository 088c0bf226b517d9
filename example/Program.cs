namespace SiparisSunucusu {
    using System;
    using System.ServiceModel;
    using WFSiparisKutuphanesi;

    /// <summary>
    /// WFSiparis iş akışını ilk argümandaki taban adreste BasicHttpBinding ile yayınlar; Enter'a ya da
    /// girdinin sonuna dek dinler.
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            Uri adres = new Uri(args.Length > 0 ? args[0] : "http://localhost:8080/WFSiparis");
            WorkflowServiceHost sunucu = new WorkflowServiceHost(typeof(WFSiparis), adres);
            sunucu.AddServiceEndpoint("WFSiparisKutuphanesi.ISiparisSozlesmesi", new BasicHttpBinding(), "");
            sunucu.Open();
            Console.WriteLine("WFSiparis dinliyor: {0}", adres);
            Console.ReadLine();
            sunucu.Close();
        }
    }
}
