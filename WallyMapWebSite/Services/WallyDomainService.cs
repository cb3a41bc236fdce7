/*
 * Serves clients a query that reads every WALLY element of one XML file in the site's
 * LocationFiles folder into Wallys objects, and a method that appends one WALLY element to that
 * file. When the file is absent, the save creates it with a WALLYS root. Both methods take the
 * same static lock around file access, so a load never overlaps a save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using System.Web;
using System.Xml.Linq;
using WallyMapWebSite.POCOModel;
using System.Xml;
namespace WallyMapWebSite.Services
{
    [EnableClientAccess()]
    public class WallyDomainService : DomainService
    {
        /// <summary>
        /// Static so that every service instance shares it, one lock for reads and saves.
        /// </summary>
        private static readonly object wallyFileLock = new object();
        //Get the list of Wallys
        [Query]
        public IEnumerable<Wallys> GetFindWally()
        {
            IEnumerable<Wallys> wallysReturn = null; //Wallys to return

            string sFilePath = HttpContext.Current.Server.MapPath(@"~/LocationFiles/wally.xml");
            // A missing file makes the method return null rather than an empty sequence.
            if (File.Exists(sFilePath))
            {
                XDocument xDoc;
                lock (wallyFileLock) xDoc = XDocument.Load(sFilePath);
                // The query is lazy: Wallys objects are built only when the caller enumerates the
                // result, after the lock is released, from the already loaded xDoc; a missing Lat
                // or Lon attribute makes the double cast throw at that point.
                wallysReturn = from wallysXML in xDoc.Root.Elements("WALLY")
                             select new Wallys
                              {
                                  Key = (string)wallysXML.Attribute("Key"),
                                  Name = (string)wallysXML.Attribute("Name"),
                                  Latitude = (double)wallysXML.Attribute("Lat"),
                                  Longitude = (double)wallysXML.Attribute("Lon")
                              };
            }
            return wallysReturn;
        }
        //Save a new Wally
        public void SaveWallyLocation(string key, string name, double lat, double lon)
        {
            string sPath;
            XmlDocument doc = new XmlDocument(); //Load the existing document or create a new one
            sPath = HttpContext.Current.Server.MapPath(@"~/LocationFiles/wally.xml");
            lock (wallyFileLock) //One request at a time loads and saves the file
            {
                if (File.Exists(sPath))
                {
                    doc.Load(sPath);
                    //Create node
                    XmlNode root = doc.SelectSingleNode("WALLYS");
                    XmlNode wallyNode = doc.CreateNode(XmlNodeType.Element, "WALLY", null);
                    XmlAttribute atributoKEY = doc.CreateAttribute("Key"); atributoKEY.Value = key;
                    XmlAttribute atributoNAME = doc.CreateAttribute("Name"); atributoNAME.Value = name;
                    // Commas become points so that a culture writing 12,5 stores 12.5, which the
                    // double cast in GetFindWally parses.
                    XmlAttribute atributoLAT = doc.CreateAttribute("Lat"); atributoLAT.Value = lat.ToString().Replace(",", ".");
                    XmlAttribute atributoLON = doc.CreateAttribute("Lon"); atributoLON.Value = lon.ToString().Replace(",", ".");
                    wallyNode.Attributes.Append(atributoKEY);
                    wallyNode.Attributes.Append(atributoNAME);
                    wallyNode.Attributes.Append(atributoLAT);
                    wallyNode.Attributes.Append(atributoLON);
                    root.AppendChild(wallyNode);
                }
                else
                {
                    XmlDeclaration xmldecl;
                    xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    //Asignamos el elemento raiz.
                    XmlElement root;
                    root = doc.CreateElement("WALLYS");
                    doc.InsertBefore(xmldecl, doc.DocumentElement);
                    doc.AppendChild(root);
                    XmlElement wallyNode;
                    wallyNode = doc.CreateElement("WALLY");
                    wallyNode.SetAttribute("Key", key);
                    wallyNode.SetAttribute("Name", name);
                    wallyNode.SetAttribute("Lat", lat.ToString().Replace(",", "."));
                    wallyNode.SetAttribute("Lon", lon.ToString().Replace(",", "."));
                    // The new root has no children yet, so prepending adds the first and only
                    // WALLY.
                    doc.DocumentElement.PrependChild(wallyNode);
                }
                // Saving inside the lock stops another request from loading a half-written file or
                // overwriting this addition with an older copy.
                doc.Save(sPath);
            }

        }
    }
}
