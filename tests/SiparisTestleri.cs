/*
 * Each test gets its own host on a free loopback port, with a client channel factory for it and
 * console output redirected into a string writer. The test then sends one order over
 * BasicHttpBinding and checks the reply, and for a valid order also the line the workflow wrote to
 * the console.
 */
namespace WFSiparisKutuphanesi.Tests {
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Xunit;

    /// <summary>
    /// WFSiparis, örnek sunucudaki gibi yayınlanır ve ChannelFactory istemcisiyle çağrılır.
    /// </summary>
    public class SiparisTestleri : IDisposable {
        private readonly WorkflowServiceHost sunucu;

        private readonly ChannelFactory<ISiparisSozlesmesi> fabrika;

        private readonly StringWriter cikti = new StringWriter();

        public SiparisTestleri() {
            // Port 0 makes the system choose a free port, which is read back into the address and
            // released before the host binds it.
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            Uri adres = new Uri("http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port + "/WFSiparis");
            dinleyici.Stop();
            this.sunucu = new WorkflowServiceHost(typeof(WFSiparis), adres);
            this.sunucu.AddServiceEndpoint("WFSiparisKutuphanesi.ISiparisSozlesmesi", new BasicHttpBinding(), "");
            this.sunucu.Open();
            this.fabrika = new ChannelFactory<ISiparisSozlesmesi>(new BasicHttpBinding(), new EndpointAddress(adres));
            // The redirection is process-wide, so the first test's Contains check sees the line
            // the workflow prints while it handles the call.
            Console.SetOut(this.cikti);
        }

        public void Dispose() {
            // Abort drops the client side without a graceful close before the host itself is
            // closed.
            this.fabrika.Abort();
            this.sunucu.Close();
        }

        [Fact]
        public void SiparisIslenirVeIstekAlindiDoner() {
            DateTime tarih = new DateTime(2026, 12, 13, 10, 30, 0);
            string yanit = this.fabrika.CreateChannel().SiparisVer(new UrunBilgisi { UrunKodu = "A-17", Adet = 3, SiparisTarihi = tarih });
            Assert.Equal("Istek Alınmıştır", yanit);
            Assert.Contains("Adet talebi : 3 Urun Numarası : A-17 İstek Tarihi : " + tarih.ToString() + Environment.NewLine, this.cikti.ToString());
        }

        [Fact]
        public void UrunsuzSiparisHataDoner() {
            // A null order is expected to make the service fail; WCF returns that failure to the
            // client as a SOAP fault, which surfaces as FaultException.
            Assert.Throws<FaultException>(() => this.fabrika.CreateChannel().SiparisVer(null));
        }
    }
}
