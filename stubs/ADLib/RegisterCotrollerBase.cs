// Stand-in for the maker's ADLib library: the register table and its registers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ADLib
{
    public class SingleRegister
    {
        public string Address { get; }
        /// <summary>
        /// Bit names from bit 7 down to bit 0; an empty name marks an unused bit.
        /// </summary>
        public string[] BitNames { get; }
        /// <summary>
        /// Editable bits, in the same order as BitNames.
        /// </summary>
        public bool[] BitEnabled { get; set; } = new bool[] { true, true, true, true, true, true, true, true };
        public byte Value { get; set; }

        public SingleRegister(string address, bool flag1, bool flag2, string name, params string[] bitNames)
        {
            Address = address;
            BitNames = bitNames;
        }
    }

    /// <summary>
    /// The register table, keyed by two-digit upper-case hex address and kept in address order.
    /// </summary>
    public abstract class RegisterCotrollerBase
    {
        protected SortedDictionary<string, SingleRegister> m_dicReg = new SortedDictionary<string, SingleRegister>(StringComparer.Ordinal);
        protected int m_iTotalRegCnt;

        public string OneByteAddr { get; set; }
        public string OneByteVal { get; set; }
        public int TotalRegCnt { get { return m_iTotalRegCnt; } }
        public IEnumerable<SingleRegister> Registers { get { return m_dicReg.Values; } }

        public abstract void RegistRegisters();
        public abstract void SetBitEnabled();

        public void ForceSetVal(string addr, string val)
        {
            m_dicReg[addr].Value = Convert.ToByte(val, 16);
        }

        /// <summary>
        /// Puts count two-digit hex values into the registers in address order.
        /// </summary>
        public void SetVals(int count, string values)
        {
            int i = 0;
            foreach (SingleRegister reg in m_dicReg.Values.Take(count))
            {
                reg.Value = Convert.ToByte(values.Substring(i * 2, 2), 16);
                i++;
            }
        }

        /// <summary>
        /// The register block: the count, then every value, in two-digit hex.
        /// </summary>
        public string GetVals()
        {
            return m_dicReg.Count.ToString("X2") + string.Concat(m_dicReg.Values.Select(r => r.Value.ToString("X2")));
        }
    }
}
