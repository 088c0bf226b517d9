#pragma warning disable 1591

namespace WFSiparisKutuphanesi {
    
    
    /// <summary>
    ///Sipariş Servisinde bulunan operasyonu kullanması için gerekli sözleşmeyi oluşturuyoruz.
    ///</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.galvivik.com/UrunSiparisServisi", Name="UrunSiparisServisi")]
    public interface ISiparisSozlesmesi {
        
        /// <summary>
        /// The reply string is the only output; callers learn nothing of validation, as no input is
        /// checked.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        string SiparisVer(UrunBilgisi urun);
    }
}

#pragma warning restore 1591
