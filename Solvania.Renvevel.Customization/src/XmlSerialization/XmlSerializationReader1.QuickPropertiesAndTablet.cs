// This file implements reader classes that are used by the XmlSerializer to deserialize
// XML into objects.
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml;
    using System.Collections.Generic;
    using Solvania.Renvevel.Customization;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Windows.Resources;

    /// <summary>
    ///<para>XmlSerializationReader implementation used by the XmlSerializer to deserialize objects
    ///   from XML files.</para>
    ///</summary>
    /// <internalonly/>
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        ///<para>Creates an instance of <see cref="ObjectSubtype"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private ObjectSubtype Read59_ObjectSubtype(bool isNullable, bool checkType) {
            // Reads the xsi:type attribute only when the caller asks for type checking; with
            // checkType false, xsiType stays null and the check below is skipped, so any xsi:type
            // on the element is not validated.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            // ReadNull returns true only for xsi:nil="true" and then consumes the whole element.
            // The xsi:type check below still runs in that case, so a nil element that names
            // another type throws instead of yielding null.
            if (isNullable) {
                isNull = this.ReadNull();
            }

            // A declared xsi:type must equal the id224_ObjectSubtype name in the id2_Item
            // namespace. Strings are compared by object identity rather than string equality,
            // which matches only when the id fields hold the same atomized instances the reader's
            // name table returns for LocalName and NamespaceURI.
            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id224_ObjectSubtype) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            // Null comes back only for an xsi:nil element on a nullable call, and ReadNull has
            // already moved the reader past that element.
            if (isNull) { return null; }
            global::Solvania.Renvevel.Customization.ObjectSubtype o = null;
            // NonPublic is in the binding flags, so a non-public parameterless constructor is
            // accepted too. A type with no parameterless constructor raises
            // MissingMethodException, which becomes the serializer's inaccessible-constructor
            // exception; a SecurityException becomes the constructor-security exception.
            try { o = (global::Solvania.Renvevel.Customization.ObjectSubtype)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.ObjectSubtype), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ObjectSubtype"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ObjectSubtype"); }
            // Makes PropCollection non-null before any child is read, so QuickProperties content
            // always has a collection to add to. A collection the constructor already created is
            // kept and added to, not replaced.
            if (((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection == null) ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection = (global::Solvania.Renvevel.Customization.PropertyCollection)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.PropertyCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            global::Solvania.Renvevel.Customization.PropertyCollection a_2 = ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection;
            List<ObjectSubtype> a_3 = ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).SubtypeList;

            // One flag per member slot; a set flag makes the matching branch refuse a second
            // attribute or element of that name. With two UID attributes, the first sets ElementID
            // and paramsRead[2]. The second fails the !paramsRead[2] test, matches no other branch
            // and goes to UnknownNode. Slots 0, 1, 5 and 6 guard elements; 2, 3, 4 and 9 guard
            // attributes.
            bool[] paramsRead = new bool[10];

            // Walks the start tag's attributes in document order. Namespace declarations are
            // passed over silently. Any other unmatched attribute is reported through UnknownNode
            // with the list of expected names, which triggers the serializer's unknown-node
            // handling rather than failing.
            while (this.Reader.MoveToNextAttribute()) {
                // Attribute values are stored as raw strings with no conversion. HasSubtypes is
                // kept as text, not parsed as a boolean, and an empty attribute yields an empty
                // string rather than null.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)this.id225_HasSubtypes) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).HasSubtypes = Reader.Value;
                    paramsRead[3] = true;
                } else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id226_CustomType) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).CustomType = Reader.Value;
                    paramsRead[4] = true;
                } else if (!paramsRead[9] && ((object)(this.Reader.LocalName) == (object)this.id232_SubtypeGUID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).GUID = Reader.Value;
                    paramsRead[9] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID, :HasSubtypes, :CustomType, :SubtypeGUID");
            }

            // Returns the reader from the last attribute to the element node; IsEmptyElement and
            // ReadStartElement below only make sense on the element itself.
            this.Reader.MoveToElement();
            // A self-closing element has no children. Skip consumes it, and the object is returned
            // with only its attribute values and the collection set up above.
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.ObjectSubtype)o;
            }

            // Consumes the start tag, then moves past whitespace and comments to the first child
            // or to the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Counters for CheckReaderCount at the bottom of the loop. They let the base class
            // detect a loop that no longer moves the reader forward, instead of spinning forever
            // on unexpected input.
            int whileIterations3 = 0;
            int readerCount6 = this.ReaderCount;
            // Reads children until this element's end tag. The loop also stops at NodeType None,
            // so reaching the end of input ends it as well.
            while(this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Children may come in any order. Each branch checks name and namespace, and
                    // the single-valued ones also check their paramsRead slot.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        // The Revision element's target depends on MenuGroup.currentFileVersion.
                        // Below PostRioFileVer it fills CompatibilityRevision and leaves Revision
                        // alone; at or above it, it fills Revision. ModifiedRev always fills
                        // Revision, so in a newer file carrying both, whichever element comes
                        // later wins.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).Revision = this.Read4_Revision(false, true);
                        // ModifiedRev has its own slot, so one Revision and one ModifiedRev may
                        // both appear, but a second ModifiedRev is passed to UnknownNode.
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[5] && ((object)(this.Reader.LocalName) == (object)this.id227_QuickClassName) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).ClassName = Reader.ReadElementString();
                        // ReadElementString takes the element's text content; it throws
                        // XmlException if QuickClassName contains child elements.
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] && ((object)(this.Reader.LocalName) == (object)this.id37_Name) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).SerializedDisplayName = this.Read15_XlateString(false, true);
                        // Only the first Name element counts; it is parsed by Read15_XlateString
                        // and stored through SerializedDisplayName.
                        paramsRead[6] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)this.id228_QuickProperties) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        // QuickProperties has no paramsRead slot, so every occurrence is read and
                        // its items are appended to the same collection. Two blocks holding two
                        // and three items add five entries to whatever the collection already
                        // held. An xsi:nil block is consumed by ReadNull and adds nothing.
                        if (!this.ReadNull()) {
                            // Repeats the non-null guarantee from before the attribute loop. a_6
                            // is the object's own collection, so items go straight into
                            // PropCollection.
                            if (((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection == null) ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection = (global::Solvania.Renvevel.Customization.PropertyCollection)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.PropertyCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
                            global::Solvania.Renvevel.Customization.PropertyCollection a_6 = ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).PropCollection;
                            // An empty QuickProperties element is skipped and leaves the
                            // collection as it is.
                            if (!this.Reader.IsEmptyElement) {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                int whileIterations13 = 0;
                                int readerCount16 = this.ReaderCount;
                                // Same loop shape as the outer one, but bounded by the
                                // QuickProperties end tag and with its own CheckReaderCount
                                // counters.
                                while(this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        // Both item kinds go into one PropertyCollection in
                                        // document order, so properties and categories stay
                                        // interleaved as written. Items are read as nullable, so
                                        // an xsi:nil item returns null and that null is passed to
                                        // Add.
                                        if (((object)(this.Reader.LocalName) == (object)this.id229_QuickObjectProperty) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            if (a_6 == null) this.Reader.Skip(); else a_6.Add(this.Read57_ObjectProperty(true, true));
                                        }
                                        else if (((object)(this.Reader.LocalName) == (object)this.id230_QuickObjectPropertyCategory) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // Categories can nest, because
                                            // Read58_ObjectPropertyCategory reads its own
                                            // QuickProperties with these same two readers; the
                                            // tree's depth follows the XML.
                                            if (a_6 == null) this.Reader.Skip(); else a_6.Add(this.Read58_ObjectPropertyCategory(true, true));
                                        }
                                        else {
                                            // Unknown child elements here are reported with a null
                                            // target object, because they belong to the collection
                                            // wrapper rather than to the ObjectSubtype.
                                            UnknownNode((object)null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                        }
                                    }
                                    else {
                                        // Non-element content inside the wrapper, such as text, is
                                        // also passed to UnknownNode.
                                        UnknownNode((object)null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations13, ref readerCount16);
                                }
                                // Consumes the QuickProperties end tag, so the outer loop resumes
                                // at the next sibling.
                                this.ReadEndElement();
                            }
                            else {
                                this.Reader.Skip();
                            }
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)this.id231_Subtypes) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        // Subtypes also has no paramsRead slot, so repeated wrappers all append.
                        // An xsi:nil wrapper is consumed by ReadNull and leaves SubtypeList
                        // untouched.
                        if (!this.ReadNull()) {
                            List<global::Solvania.Renvevel.Customization.ObjectSubtype> a_7 = ((global::Solvania.Renvevel.Customization.ObjectSubtype)o).SubtypeList;
                            // Unlike PropCollection, SubtypeList is never created here. If the
                            // constructor left it null, the whole Subtypes element, with every
                            // nested subtype, is skipped unread. An empty Subtypes element is
                            // skipped too.
                            if ((a_7 == null) || this.Reader.IsEmptyElement) {
                                this.Reader.Skip();
                            }
                            else {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                int whileIterations14 = 0;
                                int readerCount17 = this.ReaderCount;
                                while(this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)(this.Reader.LocalName) == (object)this.id24_QuickObjectType) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // Each QuickObjectType child is read by a recursive
                                            // call to this method, so a subtype tree of any depth
                                            // is built depth-first. Each call has its own counters
                                            // and paramsRead array. A nil child adds null to the
                                            // list.
                                            if (a_7 == null) this.Reader.Skip(); else a_7.Add(this.Read59_ObjectSubtype(true, true));
                                        }
                                        else {
                                            UnknownNode((object)null, ":QuickObjectType");
                                        }
                                    }
                                    else {
                                        UnknownNode((object)null, ":QuickObjectType");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations14, ref readerCount17);
                                }
                                this.ReadEndElement();
                            }
                        }
                    }
                    else {
                        // An unexpected element, or a second copy of a single-valued one, is
                        // reported against the ObjectSubtype through UnknownNode rather than
                        // raising an error here.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :QuickClassName, :Name, :QuickProperties, :Subtypes");
                    }
                }
                else {
                    // Non-element content directly inside the ObjectSubtype, such as text, is
                    // handled the same way.
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :QuickClassName, :Name, :QuickProperties, :Subtypes");
                }
                // Skips whitespace and comments before NodeType is tested again, then lets
                // CheckReaderCount verify the reader is still advancing.
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount6);
            }
            
            // Consumes this element's end tag, so the caller continues at the following sibling.
            this.ReadEndElement();
            return (global::Solvania.Renvevel.Customization.ObjectSubtype)o;
        }

        /// <summary>
        ///<para>Creates an instance of <see cref="ObjectPropertyCategory"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private global::Solvania.Renvevel.Customization.ObjectPropertyCategory Read58_ObjectPropertyCategory(bool isNullable, bool checkType) {
            // Same preamble as Read59_ObjectSubtype. The xsi:type is read only when checked,
            // xsi:nil is handled by ReadNull, and a declared type other than
            // id230_QuickObjectPropertyCategory in id2_Item throws.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id230_QuickObjectPropertyCategory) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            if (isNull) { return null;  }
            global::Solvania.Renvevel.Customization.ObjectPropertyCategory o = null;
            try { o = (global::Solvania.Renvevel.Customization.ObjectPropertyCategory)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.ObjectPropertyCategory), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ObjectPropertyCategory"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ObjectPropertyCategory"); }
            // PropertyList is created up front when the constructor left it null, so even a
            // category read from an empty element has a non-null, empty list.
            if (((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList == null) ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList = (global::Solvania.Renvevel.Customization.PropertyCollection)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.PropertyCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            global::Solvania.Renvevel.Customization.PropertyCollection a_2 = ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList;

            // Slots 0, 1 and 3 guard the Revision, ModifiedRev and Name elements; slots 2 and 4
            // guard the UID and CategoryId attributes.
            bool[] paramsRead = new bool[6];

            while (this.Reader.MoveToNextAttribute()) {
                // CategoryId is converted with XmlConvert.ToInt32, which throws FormatException or
                // OverflowException on text that is not a valid Int32, for example "abc" or
                // "3000000000". That exception propagates out of this reader instead of going to
                // UnknownNode.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id233_CategoryId) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).categoryId = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[4] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID, :CategoryId");
            }

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations20 = 0;
            int readerCount23 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        // Revision goes to CompatibilityRevision or Revision by the same
                        // file-version comparison as in Read59_ObjectSubtype.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)this.id37_Name) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).SerializedName = this.Read15_XlateString(false, true);
                        paramsRead[3] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)this.id228_QuickProperties) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        // This QuickProperties block mirrors the one in Read59_ObjectSubtype but
                        // fills PropertyList. Repeated blocks append, and an empty or nil block
                        // adds nothing.
                        if (!this.ReadNull()) {
                            if (((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList == null) ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList = (global::Solvania.Renvevel.Customization.PropertyCollection)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.PropertyCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
                            global::Solvania.Renvevel.Customization.PropertyCollection a_6 = ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o).PropertyList;
                            if (!this.Reader.IsEmptyElement) {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                int whileIterations27 = 0;
                                int readerCount30 = this.ReaderCount;
                                while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                                    if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (((object)(this.Reader.LocalName) == (object)this.id229_QuickObjectProperty) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // Properties and sub-categories share PropertyList in
                                            // document order.
                                            if (a_6 == null) this.Reader.Skip(); else a_6.Add(this.Read57_ObjectProperty(true, true));
                                        }
                                        else if (((object)(this.Reader.LocalName) == (object)this.id230_QuickObjectPropertyCategory) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                                            // A nested category recurses into this method with
                                            // isNullable true, so an xsi:nil category adds null to
                                            // PropertyList.
                                            if (a_6 == null) this.Reader.Skip(); else a_6.Add(this.Read58_ObjectPropertyCategory(true, true));
                                        }
                                        else {
                                            UnknownNode((object)null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                        }
                                    }
                                    else {
                                        UnknownNode((object)null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations27, ref readerCount30);
                                }
                                this.ReadEndElement();
                            }
                            else {
                                this.Reader.Skip();
                            }
                        }
                    }
                    else {
                        // Fewer element names are accepted than for ObjectSubtype; QuickClassName
                        // and Subtypes inside a category are reported as unknown.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Name, :QuickProperties");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Name, :QuickProperties");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations20, ref readerCount23);
            }
            // Consumes the category's end tag and returns control to whichever QuickProperties
            // loop called this method.
            this.ReadEndElement();
            return (global::Solvania.Renvevel.Customization.ObjectPropertyCategory)o;
        }

        /// <summary>
        ///<para>Creates an instance of <see cref="ObjectProperty"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private global::Solvania.Renvevel.Customization.ObjectProperty Read57_ObjectProperty(bool isNullable, bool checkType) {
            // ObjectProperty is the leaf of the property tree. It reads attributes and three
            // optional child elements and calls no collection readers.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id229_QuickObjectProperty) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            if (isNull) { return null; }
            global::Solvania.Renvevel.Customization.ObjectProperty o = null;
            try { o = (global::Solvania.Renvevel.Customization.ObjectProperty)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.ObjectProperty), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ObjectProperty"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ObjectProperty"); }

            // Slots 0, 1 and 3 guard the Revision, ModifiedRev and Name elements; slots 2, 4, 5
            // and 6 guard the UID, Dispid, Guid and CompareByGuid attributes.
            bool[] paramsRead = new bool[7];

            while (this.Reader.MoveToNextAttribute()) {
                // dispid is parsed with XmlConvert.ToInt32 and compareByGuid with
                // XmlConvert.ToBoolean, which accepts true, false, 1 and 0 and throws
                // FormatException on anything else, such as "yes". guid is stored as the raw
                // string without validation.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectProperty)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id234_Dispid) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectProperty)o).dispid = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[4] = true;
                } else if (!paramsRead[5] && ((object)(this.Reader.LocalName) == (object)this.id235_Guid) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectProperty)o).guid = Reader.Value;
                    paramsRead[5] = true;
                } else if (!paramsRead[6] && ((object)(this.Reader.LocalName) == (object)this.id236_CompareByGuid) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ObjectProperty)o).compareByGuid = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[6] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID, :Dispid, :Guid, :CompareByGuid");
            }

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.ObjectProperty)o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations34 = 0;
            int readerCount37 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Same version-dependent Revision handling as the other readers.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.ObjectProperty)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.ObjectProperty)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectProperty)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)this.id37_Name) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ObjectProperty)o).SerializedName = this.Read15_XlateString(false, true);
                        paramsRead[3] = true;
                    }
                    else {
                        // No nested content is accepted; any other child element is reported
                        // through UnknownNode against the property.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations34, ref readerCount37);
            }
            this.ReadEndElement();
            // The returned property is added by the calling QuickProperties loop to its
            // PropertyCollection.
            return (global::Solvania.Renvevel.Customization.ObjectProperty)o;
        }

        /// <summary>
        ///<para>Creates an instance of <see cref="TabletMenu"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private global::Solvania.Renvevel.Customization.TabletMenu Read55_TabletMenu(bool isNullable, bool checkType) {
            // Same preamble as the other readers; the accepted xsi:type is id20_TabletMenu in the
            // id2_Item namespace.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id20_TabletMenu) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            if (isNull) { return null; }
            global::Solvania.Renvevel.Customization.TabletMenu o = null;
            try { o = (global::Solvania.Renvevel.Customization.TabletMenu)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.TabletMenu), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.TabletMenu"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.TabletMenu"); }
            // Both collections are taken as the constructor left them. Unlike PropCollection in
            // Read59_ObjectSubtype, neither is created here.
            AliasCollection a_2 = ((global::Solvania.Renvevel.Customization.TabletMenu)o).Aliases;
            // If TabletMenuItems is null, each TabletMenuItem element further down is skipped
            // unread.
            global::Solvania.Renvevel.Customization.TabletMenuItemCollection a_3 = ((global::Solvania.Renvevel.Customization.TabletMenu)o).TabletMenuItems;

            // Slots 0 and 1 guard Revision and ModifiedRev; slots 2, 4, 5 and 6 guard the UID,
            // TabletArea, Rows and Columns attributes.
            bool[] paramsRead = new bool[8];

            while (this.Reader.MoveToNextAttribute()) {
                // TabletArea, Rows and Columns are converted with XmlConvert.ToInt32, so "4" sets
                // Rows to 4, while "four" throws FormatException out of the reader. A member whose
                // attribute is absent keeps the value the constructor gave it.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenu)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id237_TabletArea) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenu)o).TabletArea = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[4] = true;
                } else if (!paramsRead[5] && ((object)(this.Reader.LocalName) == (object)this.id238_Rows) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenu)o).Rows = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[5] = true;
                } else if (!paramsRead[6] && ((object)(this.Reader.LocalName) == (object)this.id239_Columns) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenu)o).Columns = System.Xml.XmlConvert.ToInt32(Reader.Value);
                    paramsRead[6] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID, :TabletArea, :Rows, :Columns");
            }

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.TabletMenu)o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations41 = 0;
            int readerCount44 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Revision routing by file version, as in the readers above.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.TabletMenu)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.TabletMenu)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.TabletMenu)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if ((object)(this.Reader.LocalName) == (object)this.id155_Alias && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        {
                            // Alias has no paramsRead slot, so every Alias element is appended in
                            // document order. Because ReadElementString returns the text content,
                            // Alias elements reading A then B add "A" and then "B".
                            a_2.Add(Reader.ReadElementString());
                        }
                    }
                    else if (((object)(this.Reader.LocalName) == (object)this.id240_TabletMenuItem) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        {
                            // Menu items are read with isNullable false, so xsi:nil on a
                            // TabletMenuItem is not treated as null. Each call returns a new
                            // TabletMenuItem, appended in document order.
                            if (a_3 == null) this.Reader.Skip(); else a_3.Add(this.Read54_TabletMenuItem(false, true));
                        }
                    } else {
                        // Any other child element, including a repeated Revision or ModifiedRev,
                        // is handed to UnknownNode against the menu.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Alias, :TabletMenuItem");
                    }
                } else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Alias, :TabletMenuItem");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations41, ref readerCount44);
            }
            // Consumes the TabletMenu end tag before returning the filled menu.
            this.ReadEndElement();
            return (global::Solvania.Renvevel.Customization.TabletMenu)o;
        }

        /// <summary>
        ///<para>Creates an instance of <see cref="TabletMenuItem"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private global::Solvania.Renvevel.Customization.TabletMenuItem Read54_TabletMenuItem(bool isNullable, bool checkType) {
            // Reads one tablet menu entry: UID and BlankLine attributes, plus Revision,
            // ModifiedRev and a single MenuItem child.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id240_TabletMenuItem) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            if (isNull) { return null; }
            global::Solvania.Renvevel.Customization.TabletMenuItem o = null;
            try { o = (global::Solvania.Renvevel.Customization.TabletMenuItem)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.TabletMenuItem), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.TabletMenuItem"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.TabletMenuItem"); }

            // Slots 0, 1 and 3 guard the Revision, ModifiedRev and MenuItem elements; slots 2 and
            // 4 guard the UID and BlankLine attributes.
            bool[] paramsRead = new bool[5];

            while (this.Reader.MoveToNextAttribute()) {
                // BlankLine is converted with XmlConvert.ToBoolean, so "1" and "true" both set it.
                // An absent attribute leaves the constructor's value.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id241_BlankLine) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).BlankLine = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[4] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID, :BlankLine");
            }

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.TabletMenuItem)o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations48 = 0;
            int readerCount51 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Revision routing by file version, as in the other readers.
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)(this.Reader.LocalName) == (object)this.id218_MenuItem) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.TabletMenuItem)o).MenuItem = this.Read8_MenuItem(false, true);
                        // Only the first MenuItem child is read, by Read8_MenuItem with isNullable
                        // false. A second MenuItem is passed to UnknownNode, so an entry holds at
                        // most one MenuItem from the file.
                        paramsRead[3] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :MenuItem");
                    }
                }
                else {
                    // Non-element content inside the entry is passed to UnknownNode against the
                    // entry.
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :MenuItem");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations48, ref readerCount51);
            }
            // Consumes the entry's end tag; Read55_TabletMenu then adds the returned object to
            // TabletMenuItems.
            this.ReadEndElement();
            return (global::Solvania.Renvevel.Customization.TabletMenuItem)o;
        }

        /// <summary>
        ///<para>Creates an instance of <see cref="ImageMenu"/> from the source node.</para>
        /// </summary>
        /// <param name="isNullable"></param>
        /// <param name="checkType"></param>
        private global::Solvania.Renvevel.Customization.ImageMenu Read53_ImageMenu(bool isNullable, bool checkType) {
            // Same preamble as the other readers; the accepted xsi:type is id18_ImageMenu in the
            // id2_Item namespace.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }

            if (checkType && !(xsiType == null)) {
                if (((object)(xsiType.Name) != (object)this.id18_ImageMenu) || ((object)(xsiType.Namespace) != (object)this.id2_Item)) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }

            if (isNull) { return null; }
            global::Solvania.Renvevel.Customization.ImageMenu o = null;
            try { o = (global::Solvania.Renvevel.Customization.ImageMenu)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.ImageMenu), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null); }
            catch (MissingMethodException) { throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ImageMenu"); }
            catch (System.Security.SecurityException) { throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ImageMenu"); }
            // Aliases is used as the constructor left it. ImageMenuItems, by contrast, is created
            // on the next line when null, so ImageMenuItem elements are never skipped for lack of
            // a collection.
            AliasCollection a_2 = ((global::Solvania.Renvevel.Customization.ImageMenu)o).Aliases;
            if (((global::Solvania.Renvevel.Customization.ImageMenu)o).ImageMenuItems == null) ((global::Solvania.Renvevel.Customization.ImageMenu)o).ImageMenuItems = (global::Solvania.Renvevel.Customization.ImageMenuItemCollection)Activator.CreateInstance(typeof(global::Solvania.Renvevel.Customization.ImageMenuItemCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            global::Solvania.Renvevel.Customization.ImageMenuItemCollection a_3 = ((global::Solvania.Renvevel.Customization.ImageMenu)o).ImageMenuItems;

            // Slots 0, 1, 2, 4 and 5 are set here: Revision, ModifiedRev, the UID attribute,
            // DialogTitle and Description.
            bool[] paramsRead = new bool[7];

            while (this.Reader.MoveToNextAttribute()) {
                // UID is the only attribute accepted. A Rows attribute, valid on TabletMenu, is
                // reported through UnknownNode here.
                if (!paramsRead[2] && ((object)(this.Reader.LocalName) == (object)this.id36_UID) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                    ((global::Solvania.Renvevel.Customization.ImageMenu)o).ElementID = Reader.Value;
                    paramsRead[2] = true;
                } else if (!this.IsXmlnsAttribute(Reader.Name))
                    UnknownNode((object)o, ":UID");
            }

            this.Reader.MoveToElement();
            if (this.Reader.IsEmptyElement) {
                this.Reader.Skip();
                return (global::Solvania.Renvevel.Customization.ImageMenu)o;
            }

            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations55 = 0;
            int readerCount58 = this.ReaderCount;
            while (this.Reader.NodeType != System.Xml.XmlNodeType.EndElement && this.Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (this.Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(this.Reader.LocalName) == (object)this.id39_Revision) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            ((global::Solvania.Renvevel.Customization.ImageMenu)o).CompatibilityRevision = this.Read4_Revision(false, true);
                        else
                            ((global::Solvania.Renvevel.Customization.ImageMenu)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(this.Reader.LocalName) == (object)this.id40_ModifiedRev) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ImageMenu)o).Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if ((object)(this.Reader.LocalName) == (object)this.id155_Alias && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        {
                            // Every Alias element's text is appended, with no limit on repeats, as
                            // in Read55_TabletMenu.
                            a_2.Add(Reader.ReadElementString());
                        }
                    }
                    else if (!paramsRead[4] && ((object)(this.Reader.LocalName) == (object)this.id242_DialogTitle) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ImageMenu)o).SerializedDialogTitle = this.Read15_XlateString(false, true);
                        // DialogTitle and Description are single-valued and parsed by
                        // Read15_XlateString into the Serialized properties; a repeat of either
                        // goes to UnknownNode.
                        paramsRead[4] = true;
                    }
                    else if (!paramsRead[5] && ((object)(this.Reader.LocalName) == (object)this.id82_Description) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        ((global::Solvania.Renvevel.Customization.ImageMenu)o).SerializedDescription = this.Read15_XlateString(false, true);
                        paramsRead[5] = true;
                    }
                    else if (((object)(this.Reader.LocalName) == (object)this.id243_ImageMenuItem) && ((object)(this.Reader.NamespaceURI) == (object)this.id2_Item)) {
                        {
                            // Image menu items have no limit. Each is read non-nullable by
                            // Read52_ImageMenuItem and appended in document order.
                            if (a_3 == null) this.Reader.Skip(); else a_3.Add(this.Read52_ImageMenuItem(false, true));
                        }
                    }
                    else {
                        // The expected-name list passed to UnknownNode only informs unknown-node
                        // handling; it does not change which elements are accepted.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Alias, :DialogTitle, :Description, :ImageMenuItem");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Alias, :DialogTitle, :Description, :ImageMenuItem");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations55, ref readerCount58);
            }
            // Consumes the ImageMenu end tag before returning the filled menu.
            this.ReadEndElement();
            return (global::Solvania.Renvevel.Customization.ImageMenu)o;
        }
    }
}
