-- Logging in and the main window: the session's user, unit and lookup tables, the menu modules, the rights.
-- The session's unit and user reach functions without parameters as the settings qf.ma_dvi and qf.nsd (set by Cthuvien.dbsql).
create or replace function qf_dvi() returns text language sql stable as $$ select coalesce(current_setting('qf.ma_dvi', true), '') $$;
create or replace function qf_nsd() returns text language sql stable as $$ select coalesce(current_setting('qf.nsd', true), '') $$;
-- The units a report covers: the list 'A/B/' its caller sends, or the session's unit when the list is empty.
create or replace function qf_ds_dvi(b_dvi text) returns text[] language sql stable as $$
    select case when coalesce(b_dvi, '') = '' then array[qf_dvi()] else string_to_array(rtrim(b_dvi, '/'), '/') end $$;
-- The parts' conversions: a date yyyymmdd as dd/MM/yyyy ('' for none), a number typed into a grid ('1,250', '', null) as numeric.
create or replace function qf_ngay(b_ngay int) returns text language sql immutable as $$
    select case when coalesce(b_ngay, 0) > 0 then to_char(to_date(b_ngay::text, 'YYYYMMDD'), 'DD/MM/YYYY') else '' end $$;
create or replace function qf_so(b_gtri text) returns numeric language sql immutable as $$
    select coalesce(nullif(replace(trim(b_gtri), ',', ''), ''), '0')::numeric $$;

-- Login: checks the password and returns the user and unit, then the lookup tables the forms read.
create or replace function pht_nsd_dnhap(b_ma_dvi text, b_nsd text, b_pas text) returns setof refcursor
language plpgsql as $$
declare c1 refcursor; c2 refcursor; c3 refcursor; c4 refcursor; c5 refcursor; c6 refcursor; c7 refcursor; c8 refcursor; c9 refcursor;
begin
    if not exists (select 1 from ht_ma_nsd where ma_dvi = b_ma_dvi and nsd = b_nsd and pas = md5(b_pas)) then
        raise exception 'loi:Sai tên đăng nhập hoặc mật khẩu:loi';
    end if;
    open c1 for select d.ma_dvi, d.ten ten_dvi, d.dchi dchi_dvi, d.ma_ct, n.nsd, n.ten, coalesce(nullif(n.kvuc, ''), d.kvuc) kvuc
        from ht_ma_nsd n join ht_ma_dvi d on d.ma_dvi = n.ma_dvi where n.ma_dvi = b_ma_dvi and n.nsd = b_nsd;
    return next c1;
    open c2 for select ma, ten, ten_tat, dchi, so_dt, dien_thoai, loai, kvuc, ma_dvi, mst, nnhan_hcm, dchi_hcm, dthoai_hcm,
        nnhan_dng, dchi_dng, dthoai_dng, mo_ta from bp_ma_kh where ma_dvi = b_ma_dvi order by ma;
    return next c2;
    open c3 for select ma_tinh, ma_tinh ma, ten, kvuc from bp_ma_tinh order by ma_tinh;
    return next c3;
    open c4 for select ma_dvi ma, ten from ht_ma_dvi order by ma_dvi;
    return next c4;
    open c5 for select ma, ten from bp_ma_cbo where ma_dvi = b_ma_dvi order by ma;
    return next c5;
    open c6 for select ma, ten from bp_ma_sp order by ma;
    return next c6;
    open c7 for select ma_tinh, ma, ten from bp_ma_huyen order by ma_tinh, ma;
    return next c7;
    open c8 for select ma_kh, ma, ten from bp_ma_phong_kh where ma_dvi = b_ma_dvi order by ma_kh, ma;
    return next c8;
    open c9 for select ma, ten, cuoc from bp_cuoc_dv where ma_dvi = b_ma_dvi order by ma;
    return next c9;
end $$;

-- Menu modules the unit shows or hides (fMain_Load), and for unit 530 per user as well.
create or replace function cpn_dvi_module_lke() returns table (modul text, cap int, cap_tren text, an_hien text)
language sql stable as $$
    select modul, cap, cap_tren, an_hien from ht_dvi_module where ma_dvi = qf_dvi() and nsd = '' order by cap, modul $$;
create or replace function cpn_dvi_module_nsd_lke() returns table (modul text, cap int, cap_tren text, an_hien text)
language sql stable as $$
    select distinct on (modul) modul, cap, cap_tren, an_hien from ht_dvi_module
    where ma_dvi = qf_dvi() and nsd in ('', qf_nsd()) order by modul, nsd desc $$;

-- A right of the session's user: '' when granted, else the text the menu shows.
create or replace function cpn_ma_nsd_hoi_q(b_md text, b_nv text, b_qu text) returns table (loi text)
language sql stable as $$
    select case when exists (select 1 from ht_nsd_qu where ma_dvi = qf_dvi() and nsd = qf_nsd()
                                 and md = b_md and nv = b_nv and qu = b_qu)
           then '' else 'Bạn không có quyền sử dụng chức năng này (' || b_md || '.' || b_nv || ')' end $$;

-- A parameter b_ma_ts of one key b_khoa (a customer code) of the session's unit: the parameter list holds it as ma = 'b_ma_ts_b_khoa'.
create or replace function pht_thamso_hoi(b_ma_ts text, b_khoa text) returns table (gtri text) language sql stable as $$
    select gtri from ht_thamso where ma_dvi = qf_dvi() and ma = b_ma_ts || '_' || b_khoa $$;
