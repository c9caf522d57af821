using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORVIRIA.Tests
{
    static class Auxiliar
    {
        /// <summary>
        /// Starts a test in a new working folder, in pt-BR, with the instrument's state file when
        /// one is given (no file: no instrument).
        /// </summary>
        public static void NovaPasta(EstadoEquipamento estado)
        {
            string pasta = Path.Combine(Path.GetTempPath(), "torviria-" + Path.GetRandomFileName());
            Directory.CreateDirectory(pasta);
            Environment.CurrentDirectory = pasta;
            Environment.SetEnvironmentVariable("EQUIPAMENTO", null);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            if (estado != null)
                SerializeObjects.SerializaXML("equipamento.xml", estado);
        }

        public static EstadoEquipamento Estado()
        {
            return (EstadoEquipamento)SerializeObjects.DeserializaXML("equipamento.xml", new EstadoEquipamento());
        }

        /// <summary>
        /// An instrument whose area 1 holds n records, one every 30 minutes from 10/12/2026 08:00,
        /// valued 10, 11, 12 and so on, and whose area 2 holds one record.
        /// </summary>
        public static EstadoEquipamento Exemplo(int n = 14)
        {
            EstadoEquipamento e = new EstadoEquipamento { PWM1 = 775, PWM2 = 780, Media = 2534, Pulsos = 980 };
            for (int i = 0; i < n; i++)
                e.Registros.Add(new Medida { Area = 1, Numero = (byte)(i + 1), Escala = 1, Valor = 10 + i,
                                             Horario = new DateTime(2026, 12, 10, 8, 0, 0).AddMinutes(30 * i) });
            e.Registros.Add(new Medida { Area = 2, Numero = 1, Escala = 1, Valor = 50, Horario = new DateTime(2026, 12, 11, 9, 0, 0) });
            return e;
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Runs an event handler of a window, as its control would.
        /// </summary>
        public static void Chama(object objeto, string metodo)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance)
                  .Invoke(objeto, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the window messages until the condition holds or the time runs out.
        /// </summary>
        public static bool Espera(Func<bool> condicao, int milissegundos = 10000)
        {
            DateTime fim = DateTime.Now.AddMilliseconds(milissegundos);
            while (!condicao())
            {
                if (DateTime.Now > fim)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }
    }

    /// <summary>
    /// Answers every message box shown while it lives, and keeps their texts. A common dialog, such
    /// as the folder browser, is answered OK with what it was given.
    /// </summary>
    sealed class Mensagens : IDisposable
    {
        public readonly List<string> Textos = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Mensagens(DialogResult resposta = DialogResult.Yes)
        {
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Textos.Add(Auxiliar.Campo<string>(f, "msgbox_text"));
                        f.DialogResult = resposta;
                    }
                    else if (f.GetType().Name == "DialogForm")
                        f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        public bool Espera(string texto)
        {
            return Auxiliar.Espera(() => Textos.Contains(texto));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
