using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    /// <summary>
    /// The composite type container.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CompositeType", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class CompositeType
    {
        [DataMember]
        public bool BoolValue { get; set; }

        [DataMember]
        public string StringValue { get; set; }
    }

    /// <summary>
    /// The parameter collection (name and value).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name = "ParameterCollection", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary", ItemName = "Parameter", KeyName = "Name", ValueName = "Value")]
    public class ParameterCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// The document container: fields and resources.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Doc", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class Doc
    {
        [DataMember]
        public DocField[] Fields { get; set; }

        [DataMember]
        public DocResource[] Resources { get; set; }
    }

    /// <summary>
    /// The document field.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocField", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocField
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DataType { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// The document resource (file).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocResource", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocResource
    {
        [DataMember]
        public DocResourceType ResourceType { get; set; }

        [DataMember]
        public string MimeType { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public int GroupPositionIndex { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// The document job item information list.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name = "DocJobItemInfoList", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary", ItemName = "DocJobItemInfo")]
    public class DocJobItemInfoList : List<DocJobItemInfo>
    {
    }

    /// <summary>
    /// The document job item information.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocJobItemInfo", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocJobItemInfo
    {
        [DataMember]
        public Guid JobItemID { get; set; }

        [DataMember]
        public Guid DocumentID { get; set; }

        [DataMember]
        public string ActionType { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string OwnerKey { get; set; }
    }

    /// <summary>
    /// The viewer document: fields and files (without data).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Document", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class Document
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public DocField[] Fields { get; set; }

        [DataMember]
        public DocResource[] Files { get; set; }
    }

    /// <summary>
    /// The text region of a document file page.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocumentFilePageRegion", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocumentFilePageRegion
    {
        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public int Left { get; set; }

        [DataMember]
        public int Top { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }
    }

    /// <summary>
    /// The training field definitions of a catalog.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocumentTrainingDefinition", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocumentTrainingDefinition
    {
        [DataMember]
        public string CatalogName { get; set; }

        [DataMember]
        public DocField[] Fields { get; set; }
    }

    /// <summary>
    /// The on-the-fly training of a document.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocumentTraining", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class DocumentTraining
    {
        [DataMember]
        public string CatalogName { get; set; }

        [DataMember]
        public DocField[] Fields { get; set; }
    }

    /// <summary>
    /// The PDF viewer document: fields and PDF data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PDF", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class PDF
    {
        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public DocField[] Fields { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
