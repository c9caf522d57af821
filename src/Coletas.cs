using System;
using System.Collections.Generic;

namespace TORVIRIA
{
    /// <summary>
    /// A named collection of the records read from one area. The collections grid reads the name
    /// from column 0 and the area from column 1.
    /// </summary>
    [Serializable]
    public class Coletas
    {
        public string Nome { get; set; }
        public int Area { get; set; }
        public DateTime Data { get; set; }
        public List<Medida> MedidasLidas { get; set; }

        public Coletas()
        {
            MedidasLidas = new List<Medida>();
        }

        /// <summary>
        /// Keeps its own copy of the list, because USBPelrolix clears its list at the next read.
        /// </summary>
        public Coletas(string nome, int area, DateTime data, List<Medida> medidas)
        {
            Nome = nome;
            Area = area;
            Data = data;
            MedidasLidas = new List<Medida>(medidas);
        }
    }
}
