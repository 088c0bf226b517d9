/*
 * Carries one order's product code, quantity and date as a WCF data contract. Each property marked
 * DataMember is serialized when a client calls SiparisVer, and is rebuilt on the service side
 * before the workflow reads it.
 */
#pragma warning disable 1591

namespace WFSiparisKutuphanesi {
    
    
    /// <summary>
    ///Sipariş Nesnesi
    ///</summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class UrunBilgisi {
        
        private string UrunKoduField;
        
        /// <summary>
        /// Quantity has no range check, so zero or negative values pass through unchanged.
        /// </summary>
        private int AdetField;
        
        /// <summary>
        /// If a sender leaves the date out of the message, it stays at default(DateTime).
        /// </summary>
        private System.DateTime SiparisTarihiField;
        
        /// <summary>
        ///Ürün Kodu
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrunKodu {
            get {
                return this.UrunKoduField;
            }
            set {
                this.UrunKoduField = value;
            }
        }
        
        /// <summary>
        ///Ürün Adeti
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Adet {
            get {
                return this.AdetField;
            }
            set {
                this.AdetField = value;
            }
        }
        
        /// <summary>
        ///Sipariş Tarihi
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SiparisTarihi {
            get {
                return this.SiparisTarihiField;
            }
            set {
                this.SiparisTarihiField = value;
            }
        }
    }
}

#pragma warning restore 1591
