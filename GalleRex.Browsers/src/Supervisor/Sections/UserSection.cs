using System;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Supervisor.Sections
{
    /// <summary>
    /// Sezione descrittiva degli utenti.
    /// </summary>
    public class UserSection : DeviceSupervisorSection<UserItem>
    {
        /// <summary>
        /// Inizializza una nuova sezione descrttiva degli utenti.
        /// </summary>
        /// <param name="elementCount">Numero di elementi di cui è composta la sezione.</param>
        public UserSection(uint elementCount)
            : base(elementCount)
        { }
        /// <summary>
        /// Crea un elemento di questa sezione.
        /// </summary>
        /// <param name="args">Parametri di inizializzazione dell'elemento.</param>
        /// <returns>Elemento di questa sezione.</returns>
        public override UserItem CreateElement(params object[] args)
        {
            return new UserItem();
        }
        /// <summary>
        /// Convert to ini section.
        /// </summary>
        /// <returns>Ini section.</returns>
        public override FileIniSection ToIniSection()
        {
            // This section is built by hand instead of through the base, because the fixed UTENTE0
            // entry must come before the users.
            IniForSupervisorSection section = IniForSupervisorSection.UserName;
            // The count entry always states ElementCount, while disabled users are skipped below,
            // so the item keys written can have gaps.
            FileIniSection ret = new FileIniSection(IniForSupervisorManager.GetIniForSupervisorSectionName(section));

            //crea la voce che indica il numero massimo di item col tag specificato
            ret.Add(new FileIniItem(MAX_TAG_FOR_INI, ElementCount.ToString()));

            //spazio
            ret.Add(new FileIniItem("UTENTE0", "  Installer"));

            //per ogni item
            for (int c = 0; c < ElementCount; c++)
            {
                //solo se abilitato
                if (this[c].Enabled)
                    ret.Add(new FileIniItem(IniForSupervisorManager.GetIniForSupervisorItemName(section, (uint)c), this[c].Name));
            }

            // Only enabled users appear, and their keys use the zero-based element index.
            return ret;
        }
    }
    /// <summary>
    /// Item della sezione descrittiva degli utenti.
    /// </summary>
    public class UserItem : DeviceItem
    {
        /// <summary>
        /// Inizializza un nuova item della sezione descrttiva degli utenti.
        /// </summary>
        public UserItem()
        { }
    }
}
