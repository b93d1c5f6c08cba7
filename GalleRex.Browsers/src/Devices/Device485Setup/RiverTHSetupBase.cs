/*
 * Wraps the raw setup bytes and, for each input, builds a RiverTHInput420 and a
 * RiverTHInputTemperature section on this container, exposing each pair by index. The subclass's
 * input count sets both the number of pairs and the exact byte length required.
 */
using GalleRex.Browsers.Devices.ByteArraySections;
using System;
using System.Collections.Generic;

namespace GalleRex.Browsers.Devices.Device485Setup
{
    public abstract class RiverTHSetupBase : ByteArray
    {
        protected abstract uint GetInputsCount ();

        List<RiverTHInputDoubleMode> _items = new List<RiverTHInputDoubleMode>();

        public RiverTHSetupBase(byte[] data) : base(data)
        {
            // GetInputsCount runs here, inside the base constructor before any subclass
            // constructor body, so an override must not rely on subclass fields. A wrong length
            // throws before any section is created.
            if (data.Length != SetupSize)
            {
                throw new Exception("Setup size is not valid: expected " + SetupSize.ToString() + 
                    " bytes, found " + data.Length.ToString() + " bytes.");
            }

            // Every RiverTHInput420 is created first, then every temperature input, and the last
            // loop pairs them by matching index.
            RiverTHInput420[] inputs = new RiverTHInput420[InputCount];
            RiverTHInputTemperature[] inputsTemperature = new RiverTHInputTemperature[InputCount];

            for (int i = 0; i < InputCount; ++i)
            {
                inputs[i] = new RiverTHInput420(this);
            }

            for (int i = 0; i < InputCount; ++i)
            {
                inputsTemperature[i] = new RiverTHInputTemperature(this);
            }

            for (int i = 0; i < InputCount; ++i)
            {
                Items.Add(new RiverTHInputDoubleMode(inputs[i], inputsTemperature[i]));
            }
        }
        
        /// <summary>
        /// An index outside 0..InputCount−1 makes the list throw ArgumentOutOfRangeException.
        /// </summary>
        public virtual RiverTHInputDoubleMode this[int index]
        {
            get
            {
                return _items[index];
            }
        }

        public int InputCount
        {
            get
            {
                return (int)GetInputsCount();
            }
        }

        protected int SetupSize
        {
            get
            {
                // Two sections of SIZE bytes per input; for example, 4 inputs × 2 × 5 = 40.
                return (int)(2 * InputCount * RiverTHInputBase.SIZE);
            }
        }

        List<RiverTHInputDoubleMode> Items
        {
            get
            {
                return _items;
            }
        }
    }
}
