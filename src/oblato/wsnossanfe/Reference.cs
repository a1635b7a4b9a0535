namespace oblato.wsnossanfe {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetXMLConfiguracaoCompletedEventHandler(object sender, GetXMLConfiguracaoCompletedEventArgs e);
}
