using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Xml.Serialization;

namespace SelmeVia
{
    /// <summary>
    /// very light weight ini file manager.
    /// </summary>
    public class ConfigurationXml
    {
        #region Init file fields

        const string coBounds = "Bounds";

        const string coLeft = "Left";

        const string coTop = "Top";

        const string coWidth = "Width";

        const string coHeight = "Height";

        const string coState = "State";

        const string EMPTY_XML = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<{0} xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\n{1}</{0}>";

        /// <summary>
        /// Absolute path of the configuration file; each Save writes the whole document back to it.
        /// </summary>
        private string _Path;

        private XmlDocument _XmlDocument;

        private XmlElement _DocElement;

        /// <summary>
        /// Static, so a batch begun on one instance suppresses saving on every instance in the
        /// process until it ends.
        /// </summary>
        private static bool _InUpdate = false;

        /// <summary>
        /// Xml document.
        /// </summary>
        private XmlDocument XmlDocument
        {
            get
            {
                // The file is read on first access. If it does not exist, a document with an empty
                // "Configuration" root is built in memory and is only written to disk by the first
                // Save.
                if (_XmlDocument == null)
                {
                    _XmlDocument = new XmlDocument();
                    if (File.Exists(this._Path))
                    {
                        _XmlDocument.Load(this._Path);
                    }
                    else
                    {
                        // The declaration has to precede the root element, so it is appended
                        // first.
                        _XmlDocument.AppendChild(_XmlDocument.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null));
                        _DocElement = _XmlDocument.CreateElement("Configuration");
                        _XmlDocument.AppendChild(_DocElement);
                    }
                }
                return _XmlDocument;
            }
        }

        /// <summary>
        /// Get document root element.
        /// </summary>
        public XmlElement DocElement
        {
            get
            {
                // After a file load only the document is set, so the root is taken from it here.
                // When the file is missing, the XmlDocument getter has already set the root.
                if (_DocElement == null)
                {
                    _DocElement = XmlDocument.DocumentElement;
                }
                return _DocElement;
            }
        }

        /// <summary>
        /// Selecetd section in the init file.
        /// </summary>
        public string SelectedSection
        {
            get
            {
                return this._SelectedSection;
            }
            set
            {
                // Relative paths are appended directly to this value, so it always has to end with
                // a slash. For example, "Main" becomes "Main/" and "Left" then resolves to
                // "Main/Left".
                if (!value.EndsWith("/"))
                {
                    value += "/";
                }
                this._SelectedSection = value;
            }
        }
        /// <summary>
        /// Default "/" makes relative paths resolve under the document root.
        /// </summary>
        private string _SelectedSection = "/";

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the ConfigurationXml class with the specified file name. 
        /// </summary>
        /// <param name="aPath">The name of the init file that is to be created or opened.
        /// The name should include the complete path. </param>
        public ConfigurationXml(string aPath)
        {
            this._Path = aPath;
        }

        #endregion

        #region Value access methods

        #region Get value

        /// <summary>
        /// Reads a string value from init file.
        /// </summary>
        /// <param name="aElemetPath">The elemet xml path</param>
        /// <param name="aDefault">The default string returned if elemet is not in the file.</param>
        /// <returns>The string value requested.</returns>
        public string GetValue(string aElemetPath, string aDefault)
        {
            XmlElement elem = GetElement(aElemetPath, false);
            if (elem == null)
            {
                return aDefault;
            }
            return elem.InnerText;
        }

        /// <summary>
        /// Reads an integer value from init file.
        /// </summary>
        /// <param name="aElemetPath">The elemet xml path</param>
        /// <param name="aDefault">The default value returned if elemet is not in the file.</param>
        /// <returns>The integer value requested.</returns>
        public int GetIntValue(string aElemetPath, int aDefault)
        {
            XmlElement elem = GetElement(aElemetPath, false);
            if (elem == null)
            {
                return aDefault;
            }
            // Text that is not a valid integer, including empty text, falls back to the default
            // instead of throwing.
            try
            {
                return int.Parse(elem.InnerText);
            }
            catch
            {
                return aDefault;
            }
        }

        /// <summary>
        /// Reads an bool value from init file.
        /// </summary>
        /// <param name="aElemetPath">The elemet xml path</param>
        /// <param name="aDefault">The default value returned if elemet is not in the file.</param>
        /// <returns>The bool value requested.</returns>
        public bool GetBoolValue(string aElemetPath, bool aDefault)
        {
            XmlElement elem = GetElement(aElemetPath, false);
            if (elem == null)
            {
                return aDefault;
            }
            try
            {
                // bool.Parse accepts only "True" or "False" in any case. Other text returns the
                // default.
                return bool.Parse(elem.InnerText);
            }
            catch
            {
                return aDefault;
            }
        }

        #endregion

        #region Set value

        /// <summary>
        /// Write value to init file.
        /// </summary>
        /// <param name="aElemetPath">The elemet xml path</param>
        /// <param name="aValue">Elemet value</param>
        public void SetValue(string aElemetPath, object aValue)
        {
            // Missing elements along the path are created. A null aValue throws on ToString.
            XmlElement elem = GetElement(aElemetPath, true);
            elem.InnerText = aValue.ToString();
            // Writes the whole file immediately unless a batch update is running.
            Save();
        }

        /// <summary>
        /// Save Window position and size.
        /// Call this function in form FormClosing and FormSizeChanged event handler
        /// to keep the form position and size.
        /// </summary>
        /// <param name="aForm"></param>
        public void SaveWindowForm(Form aForm, string aElemetPath)
        {
            // Suppresses the five per-value saves so that EndUpdate writes the file once.
            _InUpdate = true;
            string lOldSelection = this._SelectedSection;
            try
            {
                // Values are stored under "<aElemetPath>/Bounds". For example, "FormMain" gives
                // "FormMain/Bounds/Left".
                this.SelectedSection = Combine(aElemetPath, coBounds);
                if (aForm.WindowState == FormWindowState.Normal)
                {
                    this.SetValue(coLeft, aForm.Left);
                    this.SetValue(coTop, aForm.Top);
                    this.SetValue(coWidth, aForm.Width);
                    this.SetValue(coHeight, aForm.Height);
                    this.SetValue(coState, FormWindowState.Normal);
                }
                else
                {
                    // When maximized or minimized, the normal-state bounds are stored, so
                    // restoring gives a usable window size and not the maximized area.
                    this.SetValue(coLeft, aForm.RestoreBounds.Left);
                    this.SetValue(coTop, aForm.RestoreBounds.Top);
                    this.SetValue(coWidth, aForm.RestoreBounds.Width);
                    this.SetValue(coHeight, aForm.RestoreBounds.Height);
                    this.SetValue(coState, aForm.WindowState);
                }
                // Inside the try, so if a SetValue throws the file is not saved, while the finally
                // still clears the flag.
                this.EndUpdate();
            }
            finally
            {
                // Also clears any batch an outside caller started with BeginUpdate.
                _InUpdate = false;
                // Written to the field directly because the setter would force a trailing slash
                // onto the saved value.
                this._SelectedSection = lOldSelection;
            }
        }

        /// <summary>
        /// Restore window position and size.
        /// Call this function in the form Load event handler to init the position.
        /// </summary>
        /// <param name="aForm"></param>
        public void LoadWindowForm(Form aForm, string aElemetPath)
        {
            string lOldSelection = this._SelectedSection;
            try
            {
                this.SelectedSection = Combine(aElemetPath, coBounds);
                Rectangle lBounds = new Rectangle();
                lBounds.X = GetIntValue(coLeft, aForm.Left);
                lBounds.Y = GetIntValue(coTop, aForm.Top);
                lBounds.Width = GetIntValue(coWidth, aForm.Width);
                lBounds.Height = GetIntValue(coHeight, aForm.Height);
                // Uses the screen that contains the saved top-left corner. If no screen contains
                // it, for example after a monitor is removed, the primary screen is used.
                Rectangle lScreenRect = GetScreenWorkingArea(lBounds.Location);
                // Off-screen positions snap to the working-area corner so the window stays
                // reachable.
                if (!lScreenRect.Contains(lBounds.Location))
                {
                    lBounds.X = lScreenRect.Left;
                    lBounds.Y = lScreenRect.Top;
                }
                // Widths below 10 are treated as invalid and reset to 640. The same rule applies
                // to height with a reset to 480.
                if (lBounds.Width < 10)
                {
                    lBounds.Width = 640;
                }
                // Shifts the window left to fit. If it is wider than the screen, it is clamped to
                // the screen. For example, a 1000-wide window on a 0..800 area first gets X=-200,
                // then X=0 and Width=800.
                if (lBounds.Right > lScreenRect.Right)
                {
                    lBounds.X = lScreenRect.Right - lBounds.Width;
                    if (lBounds.X < lScreenRect.Left)
                    {
                        lBounds.X = lScreenRect.Left;
                        lBounds.Width = lScreenRect.Width;
                    }
                }
                if (lBounds.Height < 10)
                {
                    lBounds.Height = 480;
                }
                if (lBounds.Bottom > lScreenRect.Bottom)
                {
                    lBounds.Y = lScreenRect.Bottom - lBounds.Height;
                    if (lBounds.Y < lScreenRect.Top)
                    {
                        lBounds.Y = lScreenRect.Top;
                        lBounds.Height = lScreenRect.Height;
                    }
                }
                // Bounds are set before WindowState so that a maximized window restores to these
                // bounds.
                aForm.Bounds = lBounds;
                // Any stored text other than Maximized or Minimized, including a missing value,
                // gives Normal.
                string lWindowState = this.GetValue(coState, aForm.WindowState.ToString());
                if (lWindowState == FormWindowState.Maximized.ToString())
                {
                    aForm.WindowState = FormWindowState.Maximized;
                }
                else if (lWindowState == FormWindowState.Minimized.ToString())
                {
                    aForm.WindowState = FormWindowState.Minimized;
                }
                else
                {
                    aForm.WindowState = FormWindowState.Normal;
                }
            }
            finally
            {
                this._SelectedSection = lOldSelection;
            }

        }

        /// <summary>
        /// Return the working area of the screen to init window display without borders.
        /// </summary>
        /// <param name="aPosition"></param>
        /// <returns></returns>
        private Rectangle GetScreenWorkingArea(Point aPosition)
        {
            // Returns the first screen whose working area contains the point, following the order
            // of AllScreens.
            foreach (Screen lScreen in Screen.AllScreens)
            {
                if (lScreen.WorkingArea.Contains(aPosition))
                {
                    return lScreen.WorkingArea;
                }
            }
            return Screen.PrimaryScreen.WorkingArea;
        }

        #endregion

        /// <summary>
        /// Begin the update of one or more value
        /// </summary>
        public void BeginUpdate()
        {
            // Until EndUpdate, SetValue and SaveObject change only the in-memory document.
            _InUpdate = true;
        }

        /// <summary>
        /// End the update of one or more value and save the init file to disk
        /// </summary>
        public void EndUpdate()
        {
            _InUpdate = false;
            this.Save();
        }

        /// <summary>
        /// Saves all the properties of an instance
        /// into the xml document, accoding IList, scalar properties and objects.
        /// You must supply all properties read-write.
        /// </summary>
        /// <param name="aElementPath">Path of the XML-Element to save properties</param>
        /// <param name="aInstance">Instance containd the properties to save</param>
        public void SaveObject(string aElementPath, object aInstance)
        {
            // The caller's batch state is kept so that a surrounding BeginUpdate is not ended by
            // this call.
            bool lInUpdate = _InUpdate;
            _InUpdate = true;
            try
            {
                XmlElement lParent = this.GetElement(aElementPath, true);
                this.SaveProperties(lParent, aInstance.GetType(), aInstance);
                // Restored before Save so that the file is written only when no outer batch is
                // active.
                _InUpdate = lInUpdate;
                Save();
            }
            finally
            {
                _InUpdate = lInUpdate;
            }
        }

        /// <summary>
        /// Writes public properties as child elements named after each property. An existing
        /// element of that name is reused. Uses _XmlDocument directly, so the document must already
        /// be loaded; GetElement on the parent ensures this.
        /// </summary>
        public void SaveProperties(XmlElement aParent, Type aType, object aInstance)
        {
            XmlElement lElement;
            foreach (PropertyInfo lPropInfo in aType.GetProperties())
            {
                lElement = aParent[lPropInfo.Name];
                if (lElement == null) // if element does not exists create before
                {
                    lElement = _XmlDocument.CreateElement(lPropInfo.Name);
                    aParent.AppendChild(lElement);
                }
                // Checked before the "System." test because list types such as StringCollection
                // also live in System namespaces.
                if (lPropInfo.PropertyType.GetInterface("IList") != null) // if property type is IList
                {
                    // Old items are removed so that a shorter list leaves no stale entries. A null
                    // list throws on Count.
                    lElement.RemoveAll(); // clear the xml element to update items
                    IList lList = lPropInfo.GetValue(aInstance, null) as IList;
                    for (int i = 0; i < lList.Count; i++)
                    {
                        object lItem = lList[i];
                        if (lItem is string) // If element is string
                        {
                            XmlElement lStrElem = _XmlDocument.CreateElement("Item");
                            lElement.AppendChild(lStrElem);
                            lStrElem.InnerText = (string)lItem;
                        }
                        else // if element is class type
                        {
                            // Each object item writes its properties into its own "Item" element.
                            XmlElement lItemElem = _XmlDocument.CreateElement("Item");
                            lElement.AppendChild(lItemElem);
                            this.SaveProperties(lItemElem, lItem.GetType(), lItem);
                        }
                    }
                }
                else if (lPropInfo.PropertyType.FullName.StartsWith("System.")) // if it is a scalar
                {
                    object lValue = lPropInfo.GetValue(aInstance, null);
                    if (lValue != null)
                    {
                        lElement.InnerText = lValue.ToString();
                    }
                }
                else if (lPropInfo.PropertyType.IsEnum)
                {
                    lElement.InnerText = Enum.GetName(lPropInfo.PropertyType, lPropInfo.GetValue(aInstance, null));
                }
                else // It must be an object
                {
                    // Nested objects are written recursively. A null nested value throws when its
                    // properties are read.
                    object lInstance = lPropInfo.GetValue(aInstance, null);
                    this.SaveProperties(lElement, lPropInfo.PropertyType, lInstance);
                }
            }
        }

        /// <summary>
        /// Does nothing when the element path does not exist, so the instance keeps its current
        /// values.
        /// </summary>
        public void LoadObject(string aElementPath, object aInstance)
        {
            XmlElement lParent = this.GetElement(aElementPath, false);
            if (lParent != null)
            {
                this.LoadProperties(lParent, aInstance.GetType(), aInstance);
            }
        }

        public void LoadObject(XmlElement aElement, object aInstance)
        {
            this.LoadProperties(aElement, aInstance.GetType(), aInstance);
        }

        /// <summary>
        /// String and Boolean are parsed here. Other convertible "System." scalars such as Int32
        /// are converted in the default branch.
        /// </summary>
        public void LoadProperties(XmlElement aParent, Type aType, object aInstance)
        {
            XmlElement lElement;
            foreach (PropertyInfo lPropInfo in aType.GetProperties())
            {
                lElement = aParent[lPropInfo.Name];
                if (lElement != null)
                {
                    object lValue = null; // As Scalar
                    switch (lPropInfo.PropertyType.FullName)
                    {
                        case "System.String":
                            lValue = lElement.InnerText;
                            break;
                        case "System.Boolean":
                            bool lBool;
                            if (bool.TryParse(lElement.InnerText, out lBool))
                            {
                                lValue = lBool;
                            }
                            else
                            {
                                // Unparsable boolean text loads as false, not as the property's
                                // current value.
                                lValue = false;
                            }
                            break;
                        default:
                            {
                                // Nested objects and lists are filled in place, so the property
                                // must already hold a non-null instance.
                                object lInstance = lPropInfo.GetValue(aInstance, null);
                                if (lPropInfo.PropertyType.GetInterface("IList") != null || lPropInfo.PropertyType.IsEnum) // if property type is IList or enum
                                {
                                    // Enum types never implement IList, so they are parsed here
                                    // and lists are filled below.
                                    if (lPropInfo.PropertyType.IsEnum)
                                    {
                                        lValue = Enum.Parse(lPropInfo.PropertyType, lElement.InnerText);
                                    }
                                    else
                                    {
                                        IList lList = lInstance as IList;
                                        // Every IList is cleared; a StringCollection or a generic
                                        // list is then refilled from the saved items.
                                        lList.Clear();
                                        if (lInstance is System.Collections.Specialized.StringCollection || lPropInfo.PropertyType.IsGenericType) // string collection or generic list
                                        {
                                            Type lItemType = lPropInfo.PropertyType.IsGenericType ? lPropInfo.PropertyType.GetGenericArguments()[0] : typeof(string);
                                            for (XmlNode lNode = lElement.FirstChild; lNode != null; lNode = lNode.NextSibling)
                                            {
                                                if (lNode is XmlElement)
                                                {
                                                    if (lItemType == typeof(string))
                                                    {
                                                        lList.Add(lNode.InnerText);
                                                    }
                                                    else if (lNode.Name == "Item")
                                                    {
                                                        object lItem = Activator.CreateInstance(lItemType);
                                                        this.LoadProperties((XmlElement)lNode, lItemType, lItem);
                                                        lList.Add(lItem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (lPropInfo.PropertyType.FullName.StartsWith("System.") && typeof(IConvertible).IsAssignableFrom(lPropInfo.PropertyType)) // if it is a scalar
                                {
                                    lValue = Convert.ChangeType(lElement.InnerText, lPropInfo.PropertyType);
                                }
                                else
                                {
                                    this.LoadProperties(lElement, lPropInfo.PropertyType, lInstance);
                                }
                            }
                            break;
                    }
                    // Only scalar results are assigned back. Nested objects and lists were changed
                    // in place.
                    if (lValue != null)
                    {
                        lPropInfo.SetValue(aInstance, lValue, null);
                    }
                }
            }
        }

        #endregion

        #region Flush method

        /// <summary>
        /// Write the configuration file
        /// </summary>
        private void Save()
        {
            // The file is written only when no batch is active, and every write replaces the whole
            // file.
            if (!_InUpdate)
            {
                this.XmlDocument.Save(_Path);
            }
        }

        #endregion

        #region Path and element name resource method

        public XmlElement GetElement(string aPath, bool aCanCreate)
        {
            // Paths without a leading slash are relative to SelectedSection. Paths with one start
            // at the root.
            if (!aPath.StartsWith("/"))
            {
                aPath = this._SelectedSection + aPath;
            }
            // Empty segments from doubled or trailing slashes are skipped. An empty path returns
            // the root itself.
            string[] lElements = aPath.Split(new char[] { '/' });
            XmlElement lParent = DocElement;
            foreach (string lName in lElements)
            {
                if (lName != "")
                {
                    // The indexer returns the first child with that name, so duplicate names
                    // always resolve to the first one.
                    XmlElement lNextOne = lParent[lName];
                    if (lNextOne == null)
                    {
                        if (aCanCreate)
                        {
                            lNextOne = _XmlDocument.CreateElement(lName);
                            lParent.AppendChild(lNextOne);
                        }
                        else
                        {
                            // In read mode, any missing segment makes the whole lookup return
                            // null.
                            return null;
                        }
                    }
                    lParent = lNextOne;
                }
            }
            return lParent;
        }

        /// <summary>
        /// Joins two path parts with exactly one slash between them. For example, "A/" and "/B"
        /// give "A/B".
        /// </summary>
        private string Combine(string aFirst, string aSecond)
        {
            if (!aFirst.EndsWith("/"))
            {
                aFirst += '/';
            }
            if (aSecond.StartsWith("/"))
            {
                aSecond = aSecond.Substring(1);
            }
            return aFirst + aSecond;
        }

        #endregion

        #region Deserialize helping methods

        /// <summary>
        /// Deserialize child obj element
        /// </summary>
        /// <param name="objType">child obj type</param>
        /// <param name="xml">xml text</param>
        /// <returns>deserialized child obj</returns>
        static private object deserializeObjElementContent(Type objType, string xml)
        {
            // The fragment is wrapped in a "content" root that has the XML schema namespaces, so
            // XmlSerializer can read it with a matching root attribute.
            XmlSerializer xmlSer = new XmlSerializer(objType, new XmlRootAttribute("content"));
            string sXml = string.Format(EMPTY_XML, "content", xml);
            object result;
            TextReader tr = new StringReader(sXml);

            try
            {
                result = xmlSer.Deserialize(tr);
            }
            finally
            {
                if (tr != null)
                    tr.Close();
            }

            return result;
        }

        #endregion

    }
}
