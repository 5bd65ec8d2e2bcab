/*
 * Reads resources embedded in the executing assembly, addressing each by its manifest name under
 * "EvvoZa.resource.". Images are returned as fresh bitmaps, XML as a loaded document, and a PDF is
 * written out to disk with its path returned. The JSON loader copies two values into static fields
 * of Constants.OAuthClientSecret, so those fields hold the file's values only once it has run.
 * LoadElementList and ExistsTeoriaPomiarowa work from the full list of resource names rather than
 * opening streams.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Constants = GoogleMicrosoftAPI.GMA.Google.GMA.Google.Constants;
using Newtonsoft.Json;

#endregion

namespace EvvoZa.resource
{
    public class Zasoby
    {
        /// <summary>
        /// Set once by the static constructor and shared by every method here.
        /// </summary>
        private static Assembly assembly;

        static Zasoby()
        {
            assembly = Assembly.GetExecutingAssembly();
        }

        public static Image LoadDefaultLogo()
        {
            return LoadImage("Other.defaultLogo.png");
        }


        public static Image LoadImage(string nazwa)
        {
            // The prefix is added only when absent, so "Other.defaultLogo.png" and
            // "EvvoZa.resource.Other.defaultLogo.png" load the same resource.
            if (!nazwa.StartsWith("EvvoZa.resource."))
            {
                nazwa = "EvvoZa.resource."+nazwa;
            }
            using (Stream stream = assembly.GetManifestResourceStream(nazwa))
            {
                if (stream != null)
                {
                    // Image.FromStream needs its stream kept open for the image's lifetime, so the
                    // pixels are copied into a new Bitmap before the using block closes the
                    // stream.
                    Image image = Image.FromStream(stream);
                    Bitmap bm = new Bitmap(image);

                    image.Dispose();

                    return bm;
                }



                // A missing resource gives a blank 32x32 bitmap instead of null.
                return new Bitmap(32, 32);
            }
        }



        /// <summary>
        /// Unlike LoadImage, the "Other." folder is always prepended with no prefix check. Returns
        /// null for a missing resource or when loading the XML throws.
        /// </summary>
        public static XmlDocument loadXML(string xmlName)
        {
            try
            {
                string nazwa = "EvvoZa.resource.Other." + xmlName;

                Stream strumien = null;

                strumien = assembly.GetManifestResourceStream(nazwa);

                if (strumien != null)
                {
                    XmlDocument DOM = new XmlDocument();

                    DOM.Load(strumien);

                    strumien.Close();
                    strumien.Dispose();

                    return DOM;
                }
            }
            catch (Exception ex)
            {
                return null;
            }

            return null;
        }

        public static void LoadClientSecretFile()
        {
            try
            {
                JsonSerializer deserializer = new JsonSerializer();
                string nazwa = "EvvoZa.resource.Other.client_secret.json";

                // A missing resource gives a null stream, which makes the StreamReader constructor
                // throw; the catch below then returns without touching the fields.
                using (StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(nazwa)))
                using (JsonReader reader = new JsonTextReader(sr))
                    while (reader.Read())
                        if (reader.TokenType == JsonToken.StartObject)
                        {
                            // Deserializing at a StartObject token consumes that whole object, and
                            // its "installed" member must carry both values; if it is absent, the
                            // dynamic access throws and the catch ends the method.
                            dynamic obj = deserializer.Deserialize<dynamic>(reader);
                            // Następuje przypisanie wartości do klientId i clientSecret z pliku json komentarze nie usuwać

                            Constants.OAuthClientSecret.ClientId = obj.installed.client_id;
                            Constants.OAuthClientSecret.ClientSecret = obj.installed.client_secret;
                        }
            }
            catch (Exception ex)
            {
                
                return;
            }

        }
        /// <summary>
        /// Prefix match on full names; for example "EvvoZa.resource.Other." returns every resource
        /// under that folder. The returned names already carry the prefix, so LoadImage accepts
        /// them unchanged.
        /// </summary>
        public static string[] LoadElementList(string lokalizacja)
        {
            string[] lista = assembly.GetManifestResourceNames();
            List<string> text = new List<string>();
            for(int i = 0; i < lista.Length; i++)
            {
            
                if (lista[i].StartsWith(lokalizacja))
                {
                    text.Add(lista[i]);
                }
            }
            return text.ToArray();
        }

        public static bool ExistsTeoriaPomiarowa(string name)
        {
            string[] lista = assembly.GetManifestResourceNames();
            List<string> text = new List<string>();
            for (int i = 0; i < lista.Length; i++)
            {
                // The name must match exactly; name "X" is looked up as
                // "EvvoZa.resource.Other.TeoriaPomiarowa.X.pdf".
                if (lista[i] == "EvvoZa.resource.Other.TeoriaPomiarowa." + name+".pdf")
                {
                    return true;          
                }
            }
            return false;
        }

        public static string GetTeoriaPomiarowa(string path, string name)
        {
            try
            {
                // The argument is treated as a file path and only its directory is kept;
                // "C:\app\prog.exe" becomes "C:\app\".
                path = Path.GetDirectoryName(path) + "\\";
                string nazwa = "EvvoZa.resource.Other.TeoriaPomiarowa."+name+".pdf";
                Stream strumien = null;

                strumien = assembly.GetManifestResourceStream(nazwa);

                if (strumien != null)
                {

                    int rozmiarBuforu = 256;
                    int dane = 0;
                    byte[] buf = new byte[rozmiarBuforu];
                  
                    // FileMode.Create overwrites an existing file of the same name.
                    using (var fs = new FileStream(path + name + ".pdf", FileMode.Create))
                    {
                        do
                        {
                            dane = strumien.Read(buf, 0, rozmiarBuforu);
                            fs.Write(buf, 0, dane);

                        } while (dane == rozmiarBuforu);
                    }
                    strumien.Close();
                    strumien.Dispose();

                    // Returns the written file's full path; null when the resource is missing or
                    // any step throws.
                    return path + name + ".pdf"; 

                }
            }
            catch (Exception ex)
            {

                return null;
            }

            return null;
        }
    }
}
