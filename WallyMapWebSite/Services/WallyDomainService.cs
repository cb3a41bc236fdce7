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
        private static readonly object wallyFileLock = new object();
        //Get the list of Wallys
        [Query]
        public IEnumerable<Wallys> GetFindWally()
        {
            IEnumerable<Wallys> wallysReturn = null; //Wallys to return

            string sFilePath = HttpContext.Current.Server.MapPath(@"~/LocationFiles/wally.xml");
            if (File.Exists(sFilePath))
            {
                XDocument xDoc;
                lock (wallyFileLock) xDoc = XDocument.Load(sFilePath);
                var Wallys = from wallysXML in xDoc.Root.Elements("WALLY")
                             select new WallyMapWebSite.POCOModel.Wallys
                              {
                                  Key = (string)wallysXML.Attribute("Key"),
                                  Name = (string)wallysXML.Attribute("Name"),
                                  Latitude = (double)wallysXML.Attribute("Lat"),
                                  Longitude = (double)wallysXML.Attribute("Lon")
                              };
                wallysReturn = Wallys;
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
                    XmlNode challengers = doc.SelectSingleNode("WALLYS");
                    XmlNode nodoDesafiar = doc.CreateNode(XmlNodeType.Element, "WALLY", null);
                    XmlAttribute atributoKEY = doc.CreateAttribute("Key"); atributoKEY.Value = key;
                    XmlAttribute atributoGRUPO = doc.CreateAttribute("Name"); atributoGRUPO.Value = name;
                    XmlAttribute atributoLAT = doc.CreateAttribute("Lat"); atributoLAT.Value = lat.ToString().Replace(",", ".");
                    XmlAttribute atributoLON = doc.CreateAttribute("Lon"); atributoLON.Value = lon.ToString().Replace(",", ".");
                    nodoDesafiar.Attributes.Append(atributoKEY);
                    nodoDesafiar.Attributes.Append(atributoGRUPO);
                    nodoDesafiar.Attributes.Append(atributoLAT);
                    nodoDesafiar.Attributes.Append(atributoLON);
                    challengers.AppendChild(nodoDesafiar);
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
                    XmlElement node1;
                    node1 = doc.CreateElement("WALLY");
                    node1.SetAttribute("Key", key);
                    node1.SetAttribute("Name", name);
                    node1.SetAttribute("Lat", lat.ToString().Replace(",", "."));
                    node1.SetAttribute("Lon", lon.ToString().Replace(",", "."));
                    doc.DocumentElement.PrependChild(node1);
                }
                doc.Save(sPath);
            }

        }
    }
}
