using System;

namespace TORVIRIA
{
    /// <summary>
    /// One record read from the instrument. The properties are declared in the order of the
    /// readings grid's columns, so the value is the fifth (index 4).
    /// </summary>
    [Serializable]
    public class Medida
    {
        public byte Numero { get; set; }
        public byte Area { get; set; }
        public DateTime Horario { get; set; }
        public byte Escala { get; set; }
        public float Valor { get; set; }

        public Medida()
        {
        }

        /// <summary>
        /// The 10-byte block built by USBPelrolix: [0] area, [1] number, [2..6] hour, minute, day,
        /// month and year minus 2000, [7] scale, [8..9] value in hundredths, high byte first. It is
        /// read at once, because the same block is refilled for the next record.
        /// </summary>
        public Medida(byte[] buffer)
        {
            Area = buffer[0];
            Numero = buffer[1];
            Horario = new DateTime(2000 + buffer[6], buffer[5], buffer[4], buffer[2], buffer[3], 0);
            Escala = buffer[7];
            Valor = ((buffer[8] << 8) + buffer[9]) / 100f;
        }
    }
}
