/*
 * Wraps one call to the database procedure SPG_SZR_RUIAN_AKT1 under owner VAS. The call takes 21
 * input values and reports its outcome through five error outputs. A caller fills the inputs
 * through the individual properties or one of the two SetInParams overloads, then calls Execute.
 * Execute prepares the call, binds the inputs and outputs, runs it and passes control to
 * CheckSpResult. Input state lives in the m_oa_ fields, created once per instance in the
 * constructor, while the outputs are error properties kept by the base class. Two inputs get
 * fallbacks from their getters when still null at Execute time: the log number comes from the
 * session and the com mode becomes 0.
 */
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.General.GeneratedBy;
using Telvovio.Support.Database;
using System;
using System.Security;

namespace Telvovio.SzrRuian.Server
{
    /// <summary>
    /// Pro koho - ZR <br />
    /// Datum vytvoreni - 23.12.2009 11:34:57
    /// </summary>
    [SecurityCritical]
    public class gspg_szr_ruian_akt1 : GSpgLogicGinBase, GSPGenerator470
    {
        #region Deklarace parametru SP

        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_log_por_cislo;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_com_mode;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_adresni_misto;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_cast_obce_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_cast_obce_nazev;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_cislo_domovni;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_cislo_orientacni;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_cislo_or_pismeno;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_obec_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_obec_nazev;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_okres_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_okres_nazev;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_posta_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_posta_nazev;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_staveb_objekt;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_typ_cis_dom_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt32 m_oa_ulice_kod;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GString m_oa_ulice_nazev;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GDateTime m_oa_dat_od;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GDateTime m_oa_dat_do;
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        private GInt16 m_oa_aktivita;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="db">Instance databáze</param>
        public gspg_szr_ruian_akt1(GDatabase db)
            : base(db)
        {
            // Every parameter object is created here, with SourceColumn set to the parameter name
            // without its m_o prefix. Because of this, the getters and SetInParams can read or
            // assign DbValue on any field without checking the field reference itself. That holds
            // only while no setter has replaced a field with null, so callers of the setters must
            // pass non-null objects.
            m_oa_log_por_cislo = new GInt32() { SourceColumn = "a_log_por_cislo" };
            m_oa_com_mode = new GInt16() { SourceColumn = "a_com_mode" };
            m_oa_adresni_misto = new GInt32() { SourceColumn = "a_adresni_misto" };
            m_oa_cast_obce_kod = new GInt32() { SourceColumn = "a_cast_obce_kod" };
            // The number passed to GString differs per field: 48 for the cast obce, obec, posta
            // and ulice names, 32 for the okres name and 1 for the pismeno field. Changing one
            // changes only that parameter's declared size.
            m_oa_cast_obce_nazev = new GString(48) { SourceColumn = "a_cast_obce_nazev" };
            m_oa_cislo_domovni = new GInt16() { SourceColumn = "a_cislo_domovni" };
            m_oa_cislo_orientacni = new GInt16() { SourceColumn = "a_cislo_orientacni" };
            m_oa_cislo_or_pismeno = new GString(1) { SourceColumn = "a_cislo_or_pismeno" };
            m_oa_obec_kod = new GInt32() { SourceColumn = "a_obec_kod" };
            m_oa_obec_nazev = new GString(48) { SourceColumn = "a_obec_nazev" };
            m_oa_okres_kod = new GInt16() { SourceColumn = "a_okres_kod" };
            m_oa_okres_nazev = new GString(32) { SourceColumn = "a_okres_nazev" };
            m_oa_posta_kod = new GInt32() { SourceColumn = "a_posta_kod" };
            m_oa_posta_nazev = new GString(48) { SourceColumn = "a_posta_nazev" };
            m_oa_staveb_objekt = new GInt32() { SourceColumn = "a_staveb_objekt" };
            m_oa_typ_cis_dom_kod = new GInt16() { SourceColumn = "a_typ_cis_dom_kod" };
            m_oa_ulice_kod = new GInt32() { SourceColumn = "a_ulice_kod" };
            m_oa_ulice_nazev = new GString(48) { SourceColumn = "a_ulice_nazev" };
            m_oa_dat_od = new GDateTime() { SourceColumn = "a_dat_od" };
            m_oa_dat_do = new GDateTime() { SourceColumn = "a_dat_do" };
            // The fields are initialised in the same order as they are declared and as Execute
            // lists them, which makes it easy to check the three lists against each other when a
            // parameter is added.
            m_oa_aktivita = new GInt16() { SourceColumn = "a_aktivita" };

            // These three values identify the routine this class calls and are the same for every
            // instance. They are set after the parameter objects, and the parameterless
            // constructor reaches them too, by passing a null database to this one.
            csOwnerName = "VAS";
            csPackageName = "";
            csProcedureName = "SPG_SZR_RUIAN_AKT1";
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public gspg_szr_ruian_akt1()
            : this(null)
        { }

        #endregion Konstruktory

        #region Přístupové vlastnosti

        #region Vstupní parametry

        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_log_por_cislo
        {
            // Reading this property fills a null log number from SessionInfo.LogPorCislo and
            // returns the same object, so the read itself changes the field. Execute reads it this
            // way, which is how the session value reaches the procedure when no caller supplied
            // one. A non-null value set earlier through the setter or SetInParams is kept and
            // never overwritten here.
            get { if(m_oa_log_por_cislo.IsNull) m_oa_log_por_cislo.DbValue = SessionInfo.LogPorCislo.DbValue; return m_oa_log_por_cislo; }
            // The setter stores the caller's object itself as the field, unlike SetInParams, which
            // copies only DbValue into the object the constructor made. After a set, later changes
            // the caller makes to that object are what Execute sends, and the original
            // SourceColumn object is dropped.
            set { m_oa_log_por_cislo = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_com_mode
        {
            // This is the same lazy default as the log number, but constant. For example, the
            // short SetInParams overload followed by Execute sends 0 here, unless a_com_mode was
            // assigned a value in between.
            get { if(m_oa_com_mode.IsNull) m_oa_com_mode.DbValue = 0; return m_oa_com_mode; }
            set { m_oa_com_mode = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_adresni_misto
        {
            // This getter, like all the input getters below it, is a plain pass-through with no
            // default. Whatever value or null DbValue the field holds when Execute runs is sent as
            // it is.
            get { return m_oa_adresni_misto; }
            set { m_oa_adresni_misto = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_cast_obce_kod
        {
            get { return m_oa_cast_obce_kod; }
            set { m_oa_cast_obce_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_cast_obce_nazev
        {
            get { return m_oa_cast_obce_nazev; }
            set { m_oa_cast_obce_nazev = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_cislo_domovni
        {
            get { return m_oa_cislo_domovni; }
            set { m_oa_cislo_domovni = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_cislo_orientacni
        {
            get { return m_oa_cislo_orientacni; }
            set { m_oa_cislo_orientacni = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_cislo_or_pismeno
        {
            get { return m_oa_cislo_or_pismeno; }
            set { m_oa_cislo_or_pismeno = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_obec_kod
        {
            get { return m_oa_obec_kod; }
            set { m_oa_obec_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_obec_nazev
        {
            get { return m_oa_obec_nazev; }
            set { m_oa_obec_nazev = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_okres_kod
        {
            get { return m_oa_okres_kod; }
            set { m_oa_okres_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_okres_nazev
        {
            get { return m_oa_okres_nazev; }
            set { m_oa_okres_nazev = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_posta_kod
        {
            get { return m_oa_posta_kod; }
            set { m_oa_posta_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_posta_nazev
        {
            get { return m_oa_posta_nazev; }
            set { m_oa_posta_nazev = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_staveb_objekt
        {
            get { return m_oa_staveb_objekt; }
            set { m_oa_staveb_objekt = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_typ_cis_dom_kod
        {
            get { return m_oa_typ_cis_dom_kod; }
            set { m_oa_typ_cis_dom_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt32 a_ulice_kod
        {
            get { return m_oa_ulice_kod; }
            set { m_oa_ulice_kod = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GString a_ulice_nazev
        {
            get { return m_oa_ulice_nazev; }
            set { m_oa_ulice_nazev = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GDateTime a_dat_od
        {
            // The two dates are passed through independently. No check relating a_dat_od to
            // a_dat_do is made anywhere in this class.
            get { return m_oa_dat_od; }
            set { m_oa_dat_od = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GDateTime a_dat_do
        {
            get { return m_oa_dat_do; }
            set { m_oa_dat_do = value; }
        }
        /// <summary>
        /// Vstupní parametr
        /// </summary>
        public GInt16 a_aktivita
        {
            // A plain pass-through like the others, with no fallback. Only the log number and com
            // mode get defaults.
            get { return m_oa_aktivita; }
            set { m_oa_aktivita = value; }
        }

        #endregion

        #region Výstupní parametry

        /// <summary>
        /// Výstupní parametr
        /// </summary>
        public GInt32 v_err_code
        {
            // v_err_code has no field of its own; it reads and writes the base class's GinErrCode.
            // Setting it therefore replaces the base-class object, and that object is the one
            // Execute binds as an output.
            get { return GinErrCode; }
            set { GinErrCode = value; }
        }
        /// <summary>
        /// Výstupní parametr
        /// </summary>
        public GInt32 v_sql_err
        {
            // This maps to GinSqlErr in the same way as v_err_code maps to GinErrCode.
            get { return GinSqlErr; }
            set { GinSqlErr = value; }
        }
        /// <summary>
        /// Výstupní parametr
        /// </summary>
        public GInt32 v_isam_err
        {
            // This maps to GinIsamErr in the same way as v_err_code maps to GinErrCode.
            get { return GinIsamErr; }
            set { GinIsamErr = value; }
        }
        /// <summary>
        /// Výstupní parametr
        /// </summary>
        public GString v_err_txt
        {
            // This maps to GinTxtErr; it is the text partner of the numeric error codes above.
            get { return GinTxtErr; }
            set { GinTxtErr = value; }
        }
        /// <summary>
        /// Výstupní parametr
        /// </summary>
        public GString o_lok_err
        {
            // This maps to GinLokErr and is bound last in the output list that Execute passes.
            get { return GinLokErr; }
            set { GinLokErr = value; }
        }

        #endregion
        #endregion

        #region Metody

        #region Metody pro nastavení vstupních parametrů

        /// <summary>
        /// Naplní parametry procedury - bez zadaní parametrů LogPorCislo a ComMode
        /// </summary>
        /// <param name="a_adresni_misto">Vstupní parametr</param>
        /// <param name="a_cast_obce_kod">Vstupní parametr</param>
        /// <param name="a_cast_obce_nazev">Vstupní parametr</param>
        /// <param name="a_cislo_domovni">Vstupní parametr</param>
        /// <param name="a_cislo_orientacni">Vstupní parametr</param>
        /// <param name="a_cislo_or_pismeno">Vstupní parametr</param>
        /// <param name="a_obec_kod">Vstupní parametr</param>
        /// <param name="a_obec_nazev">Vstupní parametr</param>
        /// <param name="a_okres_kod">Vstupní parametr</param>
        /// <param name="a_okres_nazev">Vstupní parametr</param>
        /// <param name="a_posta_kod">Vstupní parametr</param>
        /// <param name="a_posta_nazev">Vstupní parametr</param>
        /// <param name="a_staveb_objekt">Vstupní parametr</param>
        /// <param name="a_typ_cis_dom_kod">Vstupní parametr</param>
        /// <param name="a_ulice_kod">Vstupní parametr</param>
        /// <param name="a_ulice_nazev">Vstupní parametr</param>
        /// <param name="a_dat_od">Vstupní parametr</param>
        /// <param name="a_dat_do">Vstupní parametr</param>
        /// <param name="a_aktivita">Vstupní parametr</param>
        public void SetInParams(GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev, GDateTime a_dat_od, GDateTime a_dat_do, GInt16 a_aktivita)
        {
            // Every argument is checked before any field is touched. A null reference throws
            // GArgumentNullException naming that parameter and leaves all fields unchanged. An
            // object whose DbValue is null still passes the check. The log number and com mode are
            // not parameters of this overload, so they keep their current values and fall back to
            // the getter defaults if still null.
            if (a_adresni_misto == null)
                throw new GArgumentNullException("a_adresni_misto");
            if (a_cast_obce_kod == null)
                throw new GArgumentNullException("a_cast_obce_kod");
            if (a_cast_obce_nazev == null)
                throw new GArgumentNullException("a_cast_obce_nazev");
            if (a_cislo_domovni == null)
                throw new GArgumentNullException("a_cislo_domovni");
            if (a_cislo_orientacni == null)
                throw new GArgumentNullException("a_cislo_orientacni");
            if (a_cislo_or_pismeno == null)
                throw new GArgumentNullException("a_cislo_or_pismeno");
            if (a_obec_kod == null)
                throw new GArgumentNullException("a_obec_kod");
            if (a_obec_nazev == null)
                throw new GArgumentNullException("a_obec_nazev");
            if (a_okres_kod == null)
                throw new GArgumentNullException("a_okres_kod");
            if (a_okres_nazev == null)
                throw new GArgumentNullException("a_okres_nazev");
            if (a_posta_kod == null)
                throw new GArgumentNullException("a_posta_kod");
            if (a_posta_nazev == null)
                throw new GArgumentNullException("a_posta_nazev");
            if (a_staveb_objekt == null)
                throw new GArgumentNullException("a_staveb_objekt");
            if (a_typ_cis_dom_kod == null)
                throw new GArgumentNullException("a_typ_cis_dom_kod");
            if (a_ulice_kod == null)
                throw new GArgumentNullException("a_ulice_kod");
            if (a_ulice_nazev == null)
                throw new GArgumentNullException("a_ulice_nazev");
            if (a_dat_od == null)
                throw new GArgumentNullException("a_dat_od");
            if (a_dat_do == null)
                throw new GArgumentNullException("a_dat_do");
            if (a_aktivita == null)
                throw new GArgumentNullException("a_aktivita");
            // Values are copied by assigning DbValue into the objects created in the constructor.
            // The fields therefore keep their own objects and SourceColumn settings, and the
            // caller's objects are not stored. Calling this overload again overwrites all 19
            // values it covers.
            m_oa_adresni_misto.DbValue = a_adresni_misto.DbValue;
            m_oa_cast_obce_kod.DbValue = a_cast_obce_kod.DbValue;
            m_oa_cast_obce_nazev.DbValue = a_cast_obce_nazev.DbValue;
            m_oa_cislo_domovni.DbValue = a_cislo_domovni.DbValue;
            m_oa_cislo_orientacni.DbValue = a_cislo_orientacni.DbValue;
            m_oa_cislo_or_pismeno.DbValue = a_cislo_or_pismeno.DbValue;
            m_oa_obec_kod.DbValue = a_obec_kod.DbValue;
            m_oa_obec_nazev.DbValue = a_obec_nazev.DbValue;
            m_oa_okres_kod.DbValue = a_okres_kod.DbValue;
            m_oa_okres_nazev.DbValue = a_okres_nazev.DbValue;
            m_oa_posta_kod.DbValue = a_posta_kod.DbValue;
            m_oa_posta_nazev.DbValue = a_posta_nazev.DbValue;
            m_oa_staveb_objekt.DbValue = a_staveb_objekt.DbValue;
            m_oa_typ_cis_dom_kod.DbValue = a_typ_cis_dom_kod.DbValue;
            m_oa_ulice_kod.DbValue = a_ulice_kod.DbValue;
            m_oa_ulice_nazev.DbValue = a_ulice_nazev.DbValue;
            m_oa_dat_od.DbValue = a_dat_od.DbValue;
            m_oa_dat_do.DbValue = a_dat_do.DbValue;
            m_oa_aktivita.DbValue = a_aktivita.DbValue;
        }

        /// <summary>
        /// Naplní všechny vstupní parametry procedury.
        /// </summary>
        /// <param name="a_log_por_cislo">Vstupní parametr</param>
        /// <param name="a_com_mode">Vstupní parametr</param>
        /// <param name="a_adresni_misto">Vstupní parametr</param>
        /// <param name="a_cast_obce_kod">Vstupní parametr</param>
        /// <param name="a_cast_obce_nazev">Vstupní parametr</param>
        /// <param name="a_cislo_domovni">Vstupní parametr</param>
        /// <param name="a_cislo_orientacni">Vstupní parametr</param>
        /// <param name="a_cislo_or_pismeno">Vstupní parametr</param>
        /// <param name="a_obec_kod">Vstupní parametr</param>
        /// <param name="a_obec_nazev">Vstupní parametr</param>
        /// <param name="a_okres_kod">Vstupní parametr</param>
        /// <param name="a_okres_nazev">Vstupní parametr</param>
        /// <param name="a_posta_kod">Vstupní parametr</param>
        /// <param name="a_posta_nazev">Vstupní parametr</param>
        /// <param name="a_staveb_objekt">Vstupní parametr</param>
        /// <param name="a_typ_cis_dom_kod">Vstupní parametr</param>
        /// <param name="a_ulice_kod">Vstupní parametr</param>
        /// <param name="a_ulice_nazev">Vstupní parametr</param>
        /// <param name="a_dat_od">Vstupní parametr</param>
        /// <param name="a_dat_do">Vstupní parametr</param>
        /// <param name="a_aktivita">Vstupní parametr</param>
        public void SetInParams(GInt32 a_log_por_cislo, GInt16 a_com_mode, GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev, GDateTime a_dat_od, GDateTime a_dat_do, GInt16 a_aktivita)
        {
            // This is the same all-or-nothing null check as the shorter overload, extended to the
            // log number and com mode. This overload requires both explicitly instead of leaving
            // them to the session and zero defaults.
            if (a_log_por_cislo == null)
                throw new GArgumentNullException("a_log_por_cislo");
            if (a_com_mode == null)
                throw new GArgumentNullException("a_com_mode");
            if (a_adresni_misto == null)
                throw new GArgumentNullException("a_adresni_misto");
            if (a_cast_obce_kod == null)
                throw new GArgumentNullException("a_cast_obce_kod");
            if (a_cast_obce_nazev == null)
                throw new GArgumentNullException("a_cast_obce_nazev");
            if (a_cislo_domovni == null)
                throw new GArgumentNullException("a_cislo_domovni");
            if (a_cislo_orientacni == null)
                throw new GArgumentNullException("a_cislo_orientacni");
            if (a_cislo_or_pismeno == null)
                throw new GArgumentNullException("a_cislo_or_pismeno");
            if (a_obec_kod == null)
                throw new GArgumentNullException("a_obec_kod");
            if (a_obec_nazev == null)
                throw new GArgumentNullException("a_obec_nazev");
            if (a_okres_kod == null)
                throw new GArgumentNullException("a_okres_kod");
            if (a_okres_nazev == null)
                throw new GArgumentNullException("a_okres_nazev");
            if (a_posta_kod == null)
                throw new GArgumentNullException("a_posta_kod");
            if (a_posta_nazev == null)
                throw new GArgumentNullException("a_posta_nazev");
            if (a_staveb_objekt == null)
                throw new GArgumentNullException("a_staveb_objekt");
            if (a_typ_cis_dom_kod == null)
                throw new GArgumentNullException("a_typ_cis_dom_kod");
            if (a_ulice_kod == null)
                throw new GArgumentNullException("a_ulice_kod");
            if (a_ulice_nazev == null)
                throw new GArgumentNullException("a_ulice_nazev");
            if (a_dat_od == null)
                throw new GArgumentNullException("a_dat_od");
            if (a_dat_do == null)
                throw new GArgumentNullException("a_dat_do");
            if (a_aktivita == null)
                throw new GArgumentNullException("a_aktivita");
            // A non-null value copied into these two fields takes precedence over the getters'
            // defaults at Execute. If a copied DbValue leaves a field null, the getter still
            // substitutes the session log number or 0.
            m_oa_log_por_cislo.DbValue = a_log_por_cislo.DbValue;
            m_oa_com_mode.DbValue = a_com_mode.DbValue;
            m_oa_adresni_misto.DbValue = a_adresni_misto.DbValue;
            m_oa_cast_obce_kod.DbValue = a_cast_obce_kod.DbValue;
            m_oa_cast_obce_nazev.DbValue = a_cast_obce_nazev.DbValue;
            m_oa_cislo_domovni.DbValue = a_cislo_domovni.DbValue;
            m_oa_cislo_orientacni.DbValue = a_cislo_orientacni.DbValue;
            m_oa_cislo_or_pismeno.DbValue = a_cislo_or_pismeno.DbValue;
            m_oa_obec_kod.DbValue = a_obec_kod.DbValue;
            m_oa_obec_nazev.DbValue = a_obec_nazev.DbValue;
            m_oa_okres_kod.DbValue = a_okres_kod.DbValue;
            m_oa_okres_nazev.DbValue = a_okres_nazev.DbValue;
            m_oa_posta_kod.DbValue = a_posta_kod.DbValue;
            m_oa_posta_nazev.DbValue = a_posta_nazev.DbValue;
            m_oa_staveb_objekt.DbValue = a_staveb_objekt.DbValue;
            m_oa_typ_cis_dom_kod.DbValue = a_typ_cis_dom_kod.DbValue;
            m_oa_ulice_kod.DbValue = a_ulice_kod.DbValue;
            m_oa_ulice_nazev.DbValue = a_ulice_nazev.DbValue;
            m_oa_dat_od.DbValue = a_dat_od.DbValue;
            m_oa_dat_do.DbValue = a_dat_do.DbValue;
            m_oa_aktivita.DbValue = a_aktivita.DbValue;
        }

        #endregion Metody pro nastavení vstupních parametrů

        /// <summary>
        /// Spustí proceduru
        /// </summary>
        public void Execute()
        {
            // Preparation comes first, from the owner, package and procedure names; the parameter
            // lists are defined only after it. Each Execute call repeats the preparation, so one
            // instance can be filled and executed again.
            SpPrepare(OwnerName, PackageName, ProcedureName);

            // The inputs are gathered through the properties rather than the m_oa_ fields, and
            // that is what triggers the log number and com mode defaults. The 21 entries follow
            // the declaration order of the fields. A property set to null would put a null entry
            // into this array.
            SpDefineInParams(new IGDbType[] { a_log_por_cislo, a_com_mode, a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, a_cislo_domovni, a_cislo_orientacni, a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt, a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev, a_dat_od, a_dat_do, a_aktivita });
            // The output array holds the base class's own error objects, reached through the v_
            // and o_ properties. Their current values are therefore visible both here and through
            // the Gin properties.
            SpDefineOutParams(new IGDbType[] { v_err_code, v_sql_err, v_isam_err, v_err_txt, o_lok_err });

            // The call runs only after both parameter lists have been defined for this
            // preparation.
            SpExecute();
            // Result checking follows execution on every call. Execute returns normally only if
            // both SpExecute and CheckSpResult return without throwing.
            CheckSpResult();
        }

        /// <summary>
        /// Starý způsob spouštění procedury pro zpětnou kompatibilitu
        /// </summary>
        /// <param name="AutoLog">Starý parametr a NIC neovlivňuje</param>
        /// <param name="AutoEndTrans">Starý parametr a NIC neovlivňuje</param>
        /// <param name="LogPorCislo">Starý parametr a NIC neovlivňuje</param>
        [System.Obsolete]
        public void ExecuteGin(bool AutoLog, bool AutoEndTrans, int LogPorCislo)
        {
            // This obsolete alias ignores all three arguments. Passing LogPorCislo here does not
            // change a_log_por_cislo. To send a specific log number, set that property or use the
            // longer SetInParams overload before calling.
            Execute();
        }

        #endregion
    }
}
