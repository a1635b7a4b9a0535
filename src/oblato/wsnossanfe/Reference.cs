namespace oblato.wsnossanfe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="wsnossanfeSoap", Namespace="http://tempuri.org/")]
    public partial class wsnossanfe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PutXMLFilesFromNFe", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string PutXMLFilesFromNFe(string chave, string cnpj, string numNFe, string chaveAcesso, string serie, string status, string especie, System.DateTime data_emi, System.DateTime data_agendamento, string tipoOperacao, int nInicial, int nFinal, string vBC, string vICMS, string vBCST, string vST, string vProd, string vFrete, string vSeg, string vDesc, string vII, string vIPI, string vPIS, string vCOFINS, string vOutro, string vNF, string protocolo, string justificativa, string razaoEmitente, string UFEmitente, string razaoDestinatario, string UFDestinatario, string CNPJ_Destinatario, string ipDeposito, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] mensagem) {
            object[] results = this.Invoke("PutXMLFilesFromNFe", new object[] {
                        chave, cnpj, numNFe, chaveAcesso, serie, status, especie, data_emi, data_agendamento, tipoOperacao, nInicial, nFinal, vBC, vICMS, vBCST, vST, vProd, vFrete, vSeg, vDesc, vII, vIPI, vPIS, vCOFINS, vOutro, vNF, protocolo, justificativa, razaoEmitente, UFEmitente, razaoDestinatario, UFDestinatario, CNPJ_Destinatario, ipDeposito, mensagem});
            return ((string)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetXMLConfiguracaoCompletedEventHandler(object sender, GetXMLConfiguracaoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetXMLConfiguracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetXMLConfiguracaoCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class GetXMLFilesFromNFeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetXMLFilesFromNFeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class AutenticacaoEmpresaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AutenticacaoEmpresaCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public partial class PutXMLFilesFromNFeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal PutXMLFilesFromNFeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
