using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TORVIRIA
{
    public class Materiais
    {
        public Materiais()
        {
        }
    }

    static class SerializeObjects
    {

        /// <summary>
        /// Overwrites any existing file at path. obj must not be null, since its runtime type picks
        /// the serializer.
        /// </summary>
        public static void SerializaXML(String path, Object obj)
        {
            // abre o arquivo na pasta
            using (var fs = new FileStream(path, FileMode.Create))
            {
                //Cria o objeto responsável pela serialização.
                var ser = new System.Xml.Serialization.XmlSerializer(obj.GetType());
                //Chama o método que grava o objeto no XML.
                ser.Serialize(fs, obj);
                //Fecha o stream de gravação.
                fs.Close();
            }
        }

        /// <summary>
        /// obj is both the template for the type and the value returned when the file is absent, so
        /// it must not be null. Read and parse errors here are not caught and reach the caller.
        /// </summary>
        public static Object DeserializaXML(String path, Object obj)
        {
            // verifica se o arquivo existe
            FileInfo arquivo = new FileInfo(path);
            if (arquivo.Exists)
            {
                //Cria o objeto de leitura do arquivo XML
                using (var fs = new FileStream(path, FileMode.Open))
                {
                    //Cria o objeto responsável pela desserialização
                    var ser = new System.Xml.Serialization.XmlSerializer(obj.GetType());

                    // A document that declares a DTD throws instead of being read, and no external
                    // resource is fetched while parsing.
                    var settings = new System.Xml.XmlReaderSettings();
                    settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (var reader = System.Xml.XmlReader.Create(fs, settings))
                    {
                        //Chama o método Deserialize passando como parâmetro
                        //o objeto que contém as informações do XML
                        obj = ser.Deserialize(reader);
                    }

                    //Fecha o arquivo XML
                    fs.Close();
                }
            }

            return obj;
        }

        public static void SerializaBin(String path, Object obj)
        {
            // abre o arquivo na pasta
            using (var s = new FileStream(path, FileMode.Create))
            {
                var bns = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bns.Serialize(s, obj);
                s.Close();
            }
        }

        /// <summary>
        /// Never throws. A missing file, a broken stream or a rejected type all return the obj
        /// passed in.
        /// </summary>
        public static Object DeserializaBin(String path, Object obj)
        {
            try
            {
                // verifica se o arquivo existe
                FileInfo arquivo = new FileInfo(path);
                if (arquivo.Exists)
                {
                    using (var s = new FileStream(path, FileMode.Open))
                    {
                        var bns = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        // Only the types of the stored collections are built from the file. Any
                        // other type throws, and the default object is returned.
                        bns.Binder = new TiposColetas();
                        // obj is replaced only after the whole stream has been read without error.
                        obj = bns.Deserialize(s);
                        s.Close();
                    }
                }
                return obj;
            }
            catch { }
            return obj;
        }

        /// <summary>
        /// The types that medidas.bin holds: the list of collections and their readings.
        /// </summary>
        private sealed class TiposColetas : System.Runtime.Serialization.SerializationBinder
        {
            private static readonly Type[] permitidos =
                { typeof(List<Coletas>), typeof(Coletas), typeof(List<Medida>), typeof(Medida) };

            /// <summary>
            /// Type.GetType yields null for an unknown name, which is not in the list and so is
            /// rejected too. Matching is by exact type, so a subclass or a List of any other
            /// element type is refused.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Looked up by name, as the formatter would, and then checked against the list.
                Type tipo = Type.GetType(typeName + ", " + assemblyName);
                if (Array.IndexOf(permitidos, tipo) < 0)
                    throw new System.Runtime.Serialization.SerializationException("Tipo não permitido: " + typeName);
                return tipo;
            }
        }
    }
}
