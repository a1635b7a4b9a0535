namespace oblato.wsnossanfe {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void PutXMLFilesFromNFeCompletedEventHandler(object sender, PutXMLFilesFromNFeCompletedEventArgs e);
}
