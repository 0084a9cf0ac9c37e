/*
 * Declares field-less value types that each represent a native C++ class, so managed code can name
 * them, hold pointers to them such as IXMLDOMNode*, and know their byte size, without reading or
 * writing any of their contents. Each struct gets its size only from the Size in its StructLayout
 * attribute: 8 bytes for every type except the last, which is 48. None of these types has members,
 * calls anything or shares state. Any behaviour lives in native code that is reached through
 * pointers to these types.
 */
namespace MSXML2 {
  using SM = System.Runtime.InteropServices;
  using SMCA = System.Runtime.CompilerServices;

  /// <summary>
  /// Sequential layout with Size = 8 and no fields fixes sizeof(IMXAttributes) at exactly 8 bytes.
  /// In unsafe code, p + 1 on an IMXAttributes* therefore moves 8 bytes, and an array of three
  /// spans 24 bytes. Changing Size changes that stride everywhere the type is used.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXAttributes
  {
  }

  /// <summary>
  /// The NativeCppClass attribute marks each struct here as representing a native C++ class. It
  /// adds no members, so managed code can hold and pass IMXNamespaceManager* values but cannot read
  /// fields or call methods through the type itself.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXNamespaceManager
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXNamespacePrefixes
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXReaderControl
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXSchemaDeclHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXWriter
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IMXXMLFilter
  {
  }

  /// <summary>
  /// Copying one of these structs by value copies only its raw bytes, and no native copy
  /// constructor or destructor runs. Code that needs the native object should therefore work
  /// through pointers rather than through copies.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXAttributes
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXContentHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXDTDHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXDeclHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXEntityResolver
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXErrorHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXLexicalHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXLocator
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXXMLFilter
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISAXXMLReader
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchema
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaAny
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaAttribute
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaAttributeGroup
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaComplexType
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaElement
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaIdentityConstraint
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaItem
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaItemCollection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaModelGroup
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaNotation
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaParticle
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaStringCollection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct ISchemaType
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IServerXMLHTTPRequest
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IServerXMLHTTPRequest2
  {
  }

  /// <summary>
  /// ISAXAttributes and IVBSAXAttributes, like the other pairs that differ only by VB, are separate
  /// C# types of equal size. The compiler treats pointers to them as unrelated, so turning one into
  /// the other needs an explicit cast, and nothing checks that cast.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBMXNamespaceManager
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXAttributes
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXContentHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXDTDHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXDeclHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXEntityResolver
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXErrorHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXLexicalHandler
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXLocator
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXXMLFilter
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IVBSAXXMLReader
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMAttribute
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMCDATASection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMCharacterData
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMComment
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMDocument
  {
  }

  /// <summary>
  /// Structs cannot inherit, so IXMLDOMDocument, IXMLDOMDocument2 and IXMLDOMDocument3 are not
  /// related in C#. An IXMLDOMDocument3* does not convert implicitly to an IXMLDOMDocument*, and
  /// moving between them always takes a cast.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMDocument2
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMDocument3
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMDocumentFragment
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMDocumentType
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMElement
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMEntity
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMEntityReference
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMImplementation
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMNamedNodeMap
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMNode
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMNodeList
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMNotation
  {
  }

  /// <summary>
  /// Internal access keeps each of these types inside the assembly. A public method therefore
  /// cannot take or return an IXMLDOMParseError or a pointer to one without an
  /// inconsistent-accessibility error, so public APIs must wrap them.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMParseError
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMParseError2
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMParseErrorCollection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMProcessingInstruction
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMSchemaCollection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMSchemaCollection2
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMSelection
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLDOMText
  {
  }

  /// <summary>
  /// The unsafe modifier lets a struct body use pointer-typed fields and pointer code. These bodies
  /// are empty, so the modifier changes nothing about the type's size or layout.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLHTTPRequest
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLHTTPRequest2
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXMLHTTPRequest2Callback
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXSLProcessor
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXSLTemplate
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct IXTLRuntime
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct XMLDOMDocumentEvents
  {
  }

  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 8)]
  [SMCA.NativeCppClass]
  internal unsafe struct XMLISequentialStream
  {
  }

  /// <summary>
  /// Size = 48 is six times the 8 bytes used above. An array of tagXHR_COOKIE is indexed in 48-byte
  /// steps, so element 3 starts at byte 144, and stackalloc tagXHR_COOKIE[2] reserves 96 bytes.
  /// </summary>
  [SM.StructLayout(SM.LayoutKind.Sequential, Size = 48)]
  [SMCA.NativeCppClass]
  internal unsafe struct tagXHR_COOKIE
  {
  }
}
