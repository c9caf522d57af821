using System;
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

        public static void SerializaXML(String path, Object obj)
        {
            // abre o arquivo na pasta
            var fs = new FileStream(path, FileMode.Create);
            //Cria o objeto responsável pela serialização.
            var ser = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            //Chama o método que grava o objeto no XML.
            ser.Serialize(fs, obj);
            //Fecha o stream de gravação.
            fs.Close();
        }

        public static Object DeserializaXML(String path, Object obj)
        {
            // verifica se o arquivo existe
            FileInfo arquivo = new FileInfo(path);
            if (arquivo.Exists)
            {
                //Cria o objeto de leitura do arquivo XML
                var fs = new FileStream(path, FileMode.Open);

                //Cria o objeto responsável pela desserialização
                var ser = new System.Xml.Serialization.XmlSerializer(obj.GetType());

                var settings = new System.Xml.XmlReaderSettings();
                settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                var reader = System.Xml.XmlReader.Create(fs, settings);

                //Chama o método Deserialize passando como parâmetro
                //o objeto que contém as informações do XML
                obj = ser.Deserialize(reader);

                //Fecha o arquivo XML
                fs.Close();
            }

            return obj;
        }

        public static void SerializaBin(String path, Object obj)
        {
            // abre o arquivo na pasta
            var s = new FileStream(path, FileMode.Create);

            var bns = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bns.Serialize(s, obj);
            s.Close();
        }

        public static Object DeserializaBin(String path, Object obj)
        {
            try
            {
                // verifica se o arquivo existe
                FileInfo arquivo = new FileInfo(path);
                if (arquivo.Exists)
                {
                    var s = new FileStream(path, FileMode.Open);

                    var bns = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    obj = bns.Deserialize(s);
                    s.Close();
                }
                return obj;
            }
            catch { }
            return obj;
        }
    }
}
