using System;
using GalleRex.Browsers.Devices;
using GalleRex.Browsers.Devices.ByteArraySections;

namespace GalleRex.Browsers.GallerexHercola
{
    /// <summary>
    /// Equazione logica a cui può partecipare una funzione logica: bit del sesto byte della funzione
    /// </summary>
    public enum LogicEquation : byte
    {
        Equation1, Equation2, Equation3, Equation4, Equation5, Equation6, Equation7, Equation8
    }

    /// <summary>
    /// Funzione logica: i cinque byte di una funzione d'uscita (funzione, modo e timer, settori)
    /// seguiti da un byte con le equazioni a cui partecipa.
    /// </summary>
    public class LogicFunctionWrapper : OutputFunctionWrapper
    {
        private int _index;
        private ByteElement _equation;

        public event EventHandler<IndexedEventArgs> EquationChanged;

        public LogicFunctionWrapper(ISectionContainer array, uint elementSize, string name, int index)
            : base(array, elementSize, name, index)
        {
            _index = index;
            _equation = new ByteElement(this, "_equation");
            _equation.OnSectionModified += new SectionModifiedEventHandler(_equation_OnSectionModified);
        }

        void _equation_OnSectionModified(ByteArraySection section, uint offset, uint length)
        {
            if (EquationChanged != null)
                EquationChanged.Invoke(this, new IndexedEventArgs(_index));
        }

        public bool GetLogicEqFlag(LogicEquation equation)
        {
            return (GetByte(5) & (1 << (int)equation)) != 0;
        }

        public void SetLogicEqFlag(LogicEquation equation, bool value)
        {
            byte flags = GetByte(5);
            if (value)
                flags = (byte)(flags | (1 << (int)equation));
            else
                flags = (byte)(flags & ~(1 << (int)equation));
            SetByte(5, flags);
        }
    }
}
