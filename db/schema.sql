-- Schema vas: address register tables and the procedures that save one address, for PostgreSQL.
CREATE SCHEMA vas;

-- Database parameters read by Configuration.GetDatabaseParameter.
CREATE TABLE vas.gincpar (parametr varchar(64) PRIMARY KEY, hodnota varchar(255));

CREATE TABLE vas.gincakt (aktivita smallint PRIMARY KEY, aktivita_txt varchar(48));
INSERT INTO vas.gincakt VALUES (100, 'aktivní'), (500, 'neplatná'), (900, 'zrušená');

CREATE TABLE vas.szrctcd (typ_cis_dom_kod smallint PRIMARY KEY, typ_cis_dom_txt varchar(48));
INSERT INTO vas.szrctcd VALUES (1, 'č. p.'), (2, 'č. ev.');

CREATE TABLE vas.szrssta (stat_kod smallint PRIMARY KEY, stat_nazev varchar(48),
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsurs (region_kod smallint PRIMARY KEY, region_nazev varchar(48), stat_kod smallint,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsvuc (vusc_kod smallint PRIMARY KEY, vusc_nazev varchar(48), region_kod smallint,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsokr (okres_kod smallint PRIMARY KEY, okres_nazev varchar(32), vusc_kod smallint,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12), cs_okres_nazev varchar(32));
CREATE TABLE vas.szrsorp (orp_kod smallint PRIMARY KEY, orp_nazev varchar(48), vusc_kod smallint, obec_kod integer,
  aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrspou (pou_kod smallint PRIMARY KEY, pou_nazev varchar(48), orp_kod smallint, obec_kod integer,
  aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsobe (obec_kod integer PRIMARY KEY, obec_nazev varchar(48), okres_kod smallint, pou_kod smallint,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12), cs_obec_nazev varchar(48));
CREATE TABLE vas.szrsobc (cast_obce_kod integer PRIMARY KEY, cast_obce_nazev varchar(48), obec_kod integer,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12), cs_cast_obce_nazev varchar(48));
CREATE TABLE vas.szrsuli (ulice_kod integer PRIMARY KEY, ulice_nazev varchar(48), obec_kod integer,
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12), cs_ulice_nazev varchar(48));
CREATE TABLE vas.szrspsc (posta_kod integer PRIMARY KEY, posta_nazev varchar(48),
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsobj (sobj_kod integer PRIMARY KEY, mom_kod integer, cast_obce_kod integer, id_budovy_iskn numeric(20),
  cas_odpovedi timestamp, aktivita smallint DEFAULT 100, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.szrsadr (adresni_misto_kod integer PRIMARY KEY, okres_kod smallint, obec_kod integer, cast_obce_kod integer,
  ulice_kod integer, posta_kod integer, staveb_objekt_kod integer, typ_cis_dom_kod smallint, cislo_domovni smallint,
  cislo_orientacni smallint, cislo_or_pismeno varchar(1), cas_odpovedi timestamp, aktivita smallint DEFAULT 100,
  dat_zmena timestamp, zmenu_prov varchar(12), cpop varchar(16), cor varchar(16), vo_kod integer, dat_od timestamp, dat_do timestamp);
-- Processing state of a register (typ_registr 30: RUIAN).
CREATE TABLE vas.szrsakt (typ_registr smallint PRIMARY KEY, dat_akt timestamp, aktivita smallint DEFAULT 100, ixs_lpc integer,
  dat_zmena timestamp, zmenu_prov varchar(12));
-- Loaded exchange files.
CREATE TABLE vas.szrlaru (davka varchar(255), soubor varchar(255), verze_algoritmu varchar(16), verze_db_txt varchar(32),
  vysl_zprac smallint, dat_zmena timestamp, zmenu_prov varchar(12));
CREATE TABLE vas.adresy (adresa_kod integer PRIMARY KEY);

-- Search form of a name, as the framework's MakeCs makes it: no diacritics, upper case.
CREATE FUNCTION vas.szr_cs(a_text varchar) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
  SELECT upper(translate(btrim(a_text), 'áäčďéěëíĺľňóôöŕřšťúůüýžÁÄČĎÉĚËÍĹĽŇÓÔÖŔŘŠŤÚŮÜÝŽ', 'aacdeeeillnooorrstuuuyzAACDEEEILLNOOORRSTUUUYZ'))
$$;

-- Saves one address: the district, municipality, part, street and post office named by code (the
-- name where given), and for an address place code above 0 the address row with the values as
-- given, but for a municipality code 0, taken from the stored part, and a district code 0, taken from
-- that municipality. a_dat_od, a_dat_do and a_aktivita are stored only with a_s_platnosti.
CREATE FUNCTION vas.szr_ruian_uloz(a_adresni_misto integer, a_cast_obce_kod integer, a_cast_obce_nazev varchar,
  a_cislo_domovni smallint, a_cislo_orientacni smallint, a_cislo_or_pismeno varchar, a_obec_kod integer, a_obec_nazev varchar,
  a_okres_kod smallint, a_okres_nazev varchar, a_posta_kod integer, a_posta_nazev varchar, a_staveb_objekt integer,
  a_typ_cis_dom_kod smallint, a_ulice_kod integer, a_ulice_nazev varchar, a_dat_od timestamp, a_dat_do timestamp,
  a_aktivita smallint, a_zmenu_prov varchar, a_s_platnosti boolean) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  v_obec_kod integer := a_obec_kod;
  v_okres_kod smallint := a_okres_kod;
BEGIN
  IF a_okres_kod > 0 THEN
    INSERT INTO vas.szrsokr AS t (okres_kod, okres_nazev, cs_okres_nazev, cas_odpovedi, dat_zmena, zmenu_prov)
      VALUES (a_okres_kod, a_okres_nazev, vas.szr_cs(a_okres_nazev), LOCALTIMESTAMP, LOCALTIMESTAMP, a_zmenu_prov)
      ON CONFLICT (okres_kod) DO UPDATE SET okres_nazev = COALESCE(EXCLUDED.okres_nazev, t.okres_nazev),
        cs_okres_nazev = COALESCE(EXCLUDED.cs_okres_nazev, t.cs_okres_nazev), cas_odpovedi = LOCALTIMESTAMP,
        dat_zmena = LOCALTIMESTAMP, zmenu_prov = a_zmenu_prov;
  END IF;
  IF a_obec_kod > 0 THEN
    INSERT INTO vas.szrsobe AS t (obec_kod, obec_nazev, cs_obec_nazev, okres_kod, cas_odpovedi, dat_zmena, zmenu_prov)
      VALUES (a_obec_kod, a_obec_nazev, vas.szr_cs(a_obec_nazev), NULLIF(a_okres_kod, 0), LOCALTIMESTAMP, LOCALTIMESTAMP, a_zmenu_prov)
      ON CONFLICT (obec_kod) DO UPDATE SET obec_nazev = COALESCE(EXCLUDED.obec_nazev, t.obec_nazev),
        cs_obec_nazev = COALESCE(EXCLUDED.cs_obec_nazev, t.cs_obec_nazev), okres_kod = COALESCE(EXCLUDED.okres_kod, t.okres_kod),
        cas_odpovedi = LOCALTIMESTAMP, dat_zmena = LOCALTIMESTAMP, zmenu_prov = a_zmenu_prov;
  END IF;
  IF a_cast_obce_kod > 0 THEN
    INSERT INTO vas.szrsobc AS t (cast_obce_kod, cast_obce_nazev, cs_cast_obce_nazev, obec_kod, cas_odpovedi, dat_zmena, zmenu_prov)
      VALUES (a_cast_obce_kod, a_cast_obce_nazev, vas.szr_cs(a_cast_obce_nazev), NULLIF(a_obec_kod, 0), LOCALTIMESTAMP, LOCALTIMESTAMP, a_zmenu_prov)
      ON CONFLICT (cast_obce_kod) DO UPDATE SET cast_obce_nazev = COALESCE(EXCLUDED.cast_obce_nazev, t.cast_obce_nazev),
        cs_cast_obce_nazev = COALESCE(EXCLUDED.cs_cast_obce_nazev, t.cs_cast_obce_nazev), obec_kod = COALESCE(EXCLUDED.obec_kod, t.obec_kod),
        cas_odpovedi = LOCALTIMESTAMP, dat_zmena = LOCALTIMESTAMP, zmenu_prov = a_zmenu_prov;
  END IF;
  IF a_ulice_kod > 0 THEN
    INSERT INTO vas.szrsuli AS t (ulice_kod, ulice_nazev, cs_ulice_nazev, obec_kod, cas_odpovedi, dat_zmena, zmenu_prov)
      VALUES (a_ulice_kod, a_ulice_nazev, vas.szr_cs(a_ulice_nazev), NULLIF(a_obec_kod, 0), LOCALTIMESTAMP, LOCALTIMESTAMP, a_zmenu_prov)
      ON CONFLICT (ulice_kod) DO UPDATE SET ulice_nazev = COALESCE(EXCLUDED.ulice_nazev, t.ulice_nazev),
        cs_ulice_nazev = COALESCE(EXCLUDED.cs_ulice_nazev, t.cs_ulice_nazev), obec_kod = COALESCE(EXCLUDED.obec_kod, t.obec_kod),
        cas_odpovedi = LOCALTIMESTAMP, dat_zmena = LOCALTIMESTAMP, zmenu_prov = a_zmenu_prov;
  END IF;
  IF a_posta_kod > 0 THEN
    INSERT INTO vas.szrspsc AS t (posta_kod, posta_nazev, cas_odpovedi, dat_zmena, zmenu_prov)
      VALUES (a_posta_kod, a_posta_nazev, LOCALTIMESTAMP, LOCALTIMESTAMP, a_zmenu_prov)
      ON CONFLICT (posta_kod) DO UPDATE SET posta_nazev = COALESCE(EXCLUDED.posta_nazev, t.posta_nazev),
        cas_odpovedi = LOCALTIMESTAMP, dat_zmena = LOCALTIMESTAMP, zmenu_prov = a_zmenu_prov;
  END IF;
  IF a_adresni_misto > 0 THEN
    IF v_obec_kod = 0 AND a_cast_obce_kod > 0 THEN
      v_obec_kod := COALESCE((SELECT obec_kod FROM vas.szrsobc WHERE cast_obce_kod = a_cast_obce_kod), 0);
    END IF;
    IF v_okres_kod = 0 THEN
      v_okres_kod := COALESCE((SELECT okres_kod FROM vas.szrsobe WHERE obec_kod = v_obec_kod), 0);
    END IF;
    INSERT INTO vas.szrsadr AS t (adresni_misto_kod, okres_kod, obec_kod, cast_obce_kod, ulice_kod, posta_kod, staveb_objekt_kod,
        typ_cis_dom_kod, cislo_domovni, cislo_orientacni, cislo_or_pismeno, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, dat_od, dat_do)
      VALUES (a_adresni_misto, v_okres_kod, v_obec_kod, a_cast_obce_kod, a_ulice_kod, a_posta_kod, a_staveb_objekt,
        a_typ_cis_dom_kod, a_cislo_domovni, a_cislo_orientacni, a_cislo_or_pismeno, LOCALTIMESTAMP,
        CASE WHEN a_s_platnosti THEN a_aktivita ELSE 100 END, LOCALTIMESTAMP, a_zmenu_prov, a_dat_od, a_dat_do)
      ON CONFLICT (adresni_misto_kod) DO UPDATE SET okres_kod = EXCLUDED.okres_kod, obec_kod = EXCLUDED.obec_kod,
        cast_obce_kod = EXCLUDED.cast_obce_kod, ulice_kod = EXCLUDED.ulice_kod, posta_kod = EXCLUDED.posta_kod,
        staveb_objekt_kod = EXCLUDED.staveb_objekt_kod, typ_cis_dom_kod = EXCLUDED.typ_cis_dom_kod,
        cislo_domovni = EXCLUDED.cislo_domovni, cislo_orientacni = EXCLUDED.cislo_orientacni,
        cislo_or_pismeno = EXCLUDED.cislo_or_pismeno, cas_odpovedi = LOCALTIMESTAMP, dat_zmena = LOCALTIMESTAMP,
        zmenu_prov = a_zmenu_prov,
        aktivita = CASE WHEN a_s_platnosti THEN a_aktivita ELSE t.aktivita END,
        dat_od = CASE WHEN a_s_platnosti THEN a_dat_od ELSE t.dat_od END,
        dat_do = CASE WHEN a_s_platnosti THEN a_dat_do ELSE t.dat_do END;
  END IF;
END $$;

-- The three procedures of the wrappers gspg_szr_ruian_akt, _akt1 and _akt2. An error inside is
-- returned in the output parameters (v_err_code -1), not raised. AKT and AKT1 stamp zmenu_prov with
-- the marker of the register load ('0000SZ000007'), AKT2 with a_ixs_zmp.
CREATE PROCEDURE vas.spg_szr_ruian_akt(a_log_por_cislo integer, a_com_mode smallint, a_adresni_misto integer,
  a_cast_obce_kod integer, a_cast_obce_nazev varchar, a_cislo_domovni smallint, a_cislo_orientacni smallint,
  a_cislo_or_pismeno varchar, a_obec_kod integer, a_obec_nazev varchar, a_okres_kod smallint, a_okres_nazev varchar,
  a_posta_kod integer, a_posta_nazev varchar, a_staveb_objekt integer, a_typ_cis_dom_kod smallint, a_ulice_kod integer,
  a_ulice_nazev varchar, OUT v_err_code integer, OUT v_sql_err integer, OUT v_isam_err integer, OUT v_err_txt varchar,
  OUT o_lok_err varchar) LANGUAGE plpgsql AS $$
BEGIN
  v_err_code := 0; v_sql_err := 0; v_isam_err := 0;
  PERFORM vas.szr_ruian_uloz(a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, a_cislo_domovni, a_cislo_orientacni,
    a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt,
    a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev, NULL, NULL, NULL, '0000SZ000007', false);
EXCEPTION WHEN OTHERS THEN
  v_err_code := -1; v_sql_err := -1; v_err_txt := SQLERRM; o_lok_err := SQLSTATE;
END $$;

CREATE PROCEDURE vas.spg_szr_ruian_akt1(a_log_por_cislo integer, a_com_mode smallint, a_adresni_misto integer,
  a_cast_obce_kod integer, a_cast_obce_nazev varchar, a_cislo_domovni smallint, a_cislo_orientacni smallint,
  a_cislo_or_pismeno varchar, a_obec_kod integer, a_obec_nazev varchar, a_okres_kod smallint, a_okres_nazev varchar,
  a_posta_kod integer, a_posta_nazev varchar, a_staveb_objekt integer, a_typ_cis_dom_kod smallint, a_ulice_kod integer,
  a_ulice_nazev varchar, a_dat_od timestamp, a_dat_do timestamp, a_aktivita smallint, OUT v_err_code integer,
  OUT v_sql_err integer, OUT v_isam_err integer, OUT v_err_txt varchar, OUT o_lok_err varchar) LANGUAGE plpgsql AS $$
BEGIN
  v_err_code := 0; v_sql_err := 0; v_isam_err := 0;
  PERFORM vas.szr_ruian_uloz(a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, a_cislo_domovni, a_cislo_orientacni,
    a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt,
    a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev, a_dat_od, a_dat_do, a_aktivita, '0000SZ000007', true);
EXCEPTION WHEN OTHERS THEN
  v_err_code := -1; v_sql_err := -1; v_err_txt := SQLERRM; o_lok_err := SQLSTATE;
END $$;

CREATE PROCEDURE vas.spg_szr_ruian_akt2(a_log_por_cislo integer, a_com_mode smallint, a_adresni_misto integer,
  a_cast_obce_kod integer, a_cast_obce_nazev varchar, a_cislo_domovni smallint, a_cislo_orientacni smallint,
  a_cislo_or_pismeno varchar, a_obec_kod integer, a_obec_nazev varchar, a_okres_kod smallint, a_okres_nazev varchar,
  a_posta_kod integer, a_posta_nazev varchar, a_staveb_objekt integer, a_typ_cis_dom_kod smallint, a_ulice_kod integer,
  a_ulice_nazev varchar, a_dat_od timestamp, a_dat_do timestamp, a_aktivita smallint, a_ixs_zmp varchar,
  OUT v_err_code integer, OUT v_sql_err integer, OUT v_isam_err integer, OUT v_err_txt varchar, OUT o_lok_err varchar)
  LANGUAGE plpgsql AS $$
BEGIN
  v_err_code := 0; v_sql_err := 0; v_isam_err := 0;
  PERFORM vas.szr_ruian_uloz(a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, a_cislo_domovni, a_cislo_orientacni,
    a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt,
    a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev, a_dat_od, a_dat_do, a_aktivita, a_ixs_zmp, true);
EXCEPTION WHEN OTHERS THEN
  v_err_code := -1; v_sql_err := -1; v_err_txt := SQLERRM; o_lok_err := SQLSTATE;
END $$;
