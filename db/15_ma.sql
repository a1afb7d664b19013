-- Code lists (1.Mã chung, 2.Mã riêng): each screen lists (_LKE), saves (_NH) and deletes (_XOA) the rows of its table.
-- A screen sends the row it edits as the XML of a one-row DataTable; its columns are the table's.

-- Tables only these screens use: shifts, compensation rates, flat-rate charges, mail routes, vehicles.
create table if not exists bp_ma_ca (ma_dvi text, ma text, ten text default '', gio_tu text default '', gio_den text default '',
    primary key (ma_dvi, ma));
create table if not exists bp_ty_le_bt (ma_dvi text, ma text, ten text default '', ty_le numeric default 0, primary key (ma_dvi, ma));
create table if not exists bp_ma_cuoc_tn (ma_dvi text, ma text, ten text default '', cuoc numeric default 0, primary key (ma_dvi, ma));
create table if not exists bp_duong_thu (ma_dvi text, ma text, ten text default '', tinh text default '', primary key (ma_dvi, ma));
create table if not exists bp_duong_thu_den (like bp_duong_thu including all);
create table if not exists bp_duong_thu_bta (ma_dvi text, duong_thu text, ma_bta text, primary key (ma_dvi, duong_thu, ma_bta));
create table if not exists vtai_loai_xe (ma_dvi text, ma text, ten text default '', trong_tai numeric default 0, primary key (ma_dvi, ma));
create table if not exists vtai_xe (ma_dvi text, ma text, ten text default '', loai_xe text default '', lai_xe text default '',
    primary key (ma_dvi, ma));

-- The row a screen sends, as {column: text}.
create or replace function qf_ma_hang(b_xml text) returns jsonb language sql immutable as $$
    select coalesce(jsonb_object_agg(cot, coalesce(gtri, '')), '{}') from xmltable('/*/*[1]/*' passing xmlparse(document b_xml)
        columns cot text path 'local-name(.)', gtri text path 'string(.)') x $$;

-- Saves the row (or deletes it, b_xoa) in table b_bang, found by b_khoa, else by the primary key. A table with ma_dvi takes
-- the session's unit when the screen has none; a key column the screen has not is ''; an empty number is 0.
create or replace function qf_ma_nh(b_bang text, b_xml text, b_xoa boolean default false, b_khoa text[] default null) returns void
language plpgsql as $$
declare b_hang jsonb := qf_ma_hang(b_xml); b_cot text; b_dk text; b_so int; b_r text := format('jsonb_populate_record(null::%I, $1) r', b_bang);
begin
    b_khoa := coalesce(b_khoa, (select array_agg(a.attname::text) from pg_index i join pg_attribute a on a.attrelid = i.indrelid
        and a.attnum = any (i.indkey) where i.indrelid = b_bang::regclass and i.indisprimary));
    if not b_hang ? 'ma_dvi' and exists (select 1 from pg_attribute where attrelid = b_bang::regclass and attname = 'ma_dvi') then
        b_hang := b_hang || jsonb_build_object('ma_dvi', qf_dvi());
    end if;
    if not exists (select 1 from unnest(b_khoa) k where (k <> 'ma_dvi' or cardinality(b_khoa) = 1) and coalesce(b_hang->>k, '') <> '') then
        raise exception 'loi:Chưa nhập mã:loi';
    end if;
    select jsonb_object_agg(a.attname, case when a.atttypid <> 'text'::regtype and b_hang->>a.attname = '' then '0'
        else coalesce(b_hang->>a.attname, '') end), string_agg(format('%I', a.attname), ',')
      into b_hang, b_cot from pg_attribute a
     where a.attrelid = b_bang::regclass and a.attnum > 0 and not a.attisdropped and (b_hang ? a.attname or a.attname = any (b_khoa));
    select string_agg(format('t.%1$I = r.%1$I', k), ' and ') into b_dk from unnest(b_khoa) k;
    if b_xoa then
        execute format('delete from %I t using %s where %s', b_bang, b_r, b_dk) using b_hang;
        return;
    end if;
    execute format('update %I t set (%s) = row(%s) from %s where %s', b_bang, b_cot,
        (select string_agg('r.' || c, ',') from unnest(string_to_array(b_cot, ',')) c), b_r, b_dk) using b_hang;
    get diagnostics b_so = row_count;
    if b_so = 0 then
        execute format('insert into %I (%s) select %s from %s', b_bang, b_cot, b_cot, b_r) using b_hang;
    end if;
end $$;

-- 1.Mã chung
create or replace function pbp_ma_tinh_lke() returns setof bp_ma_tinh language sql stable as $$ select * from bp_ma_tinh order by ma_tinh $$;
create or replace function pbp_ma_tinh_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_tinh', b_xml) $$;
create or replace function pbp_ma_tinh_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_tinh', b_xml, true) $$;
create or replace function pbp_ma_huyen_lke() returns setof bp_ma_huyen language sql stable as $$ select * from bp_ma_huyen order by ma_tinh, ma $$;
create or replace function pbp_ma_huyen_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_huyen', b_xml) $$;
create or replace function pbp_ma_huyen_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_huyen', b_xml, true) $$;
create or replace function pbp_ma_xa_lke() returns setof bp_ma_xa language sql stable as $$ select * from bp_ma_xa order by ma_tinh, ma_huyen, ma $$;
create or replace function pbp_ma_xa_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_xa', b_xml) $$;
create or replace function pbp_ma_xa_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_xa', b_xml, true) $$;
create or replace function pbp_ma_kvuc_lke() returns setof bp_ma_kvuc language sql stable as $$ select * from bp_ma_kvuc order by ma $$;
create or replace function pbp_ma_kvuc_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_kvuc', b_xml) $$;
create or replace function pbp_ma_kvuc_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_kvuc', b_xml, true) $$;
create or replace function pbp_ma_nuoc_lke() returns setof bp_ma_nuoc language sql stable as $$ select * from bp_ma_nuoc order by ma $$;
create or replace function pbp_ma_nuoc_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_nuoc', b_xml) $$;
create or replace function pbp_ma_nuoc_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_nuoc', b_xml, true) $$;
create or replace function pbp_bang_cuoc_lke() returns setof bp_bang_cuoc language sql stable as $$
    select * from bp_bang_cuoc where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_bang_cuoc_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_bang_cuoc', b_xml) $$;
create or replace function pbp_bang_cuoc_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_bang_cuoc', b_xml, true) $$;
create or replace function pbp_ma_sp_lke() returns setof bp_ma_sp language sql stable as $$ select * from bp_ma_sp order by ma $$;
create or replace function pbp_ma_sp_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_sp', b_xml) $$;
create or replace function pbp_ma_sp_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_sp', b_xml, true) $$;
create or replace function pbp_ma_vung_lke() returns setof bp_ma_vung language sql stable as $$
    select * from bp_ma_vung where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ma_vung_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_vung', b_xml) $$;
create or replace function pbp_ma_vung_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_vung', b_xml, true) $$;
create or replace function pbp_cuoc_ct_lke() returns setof bp_cuoc_ct language sql stable as $$
    select * from bp_cuoc_ct where ma_dvi = qf_dvi() order by bang_cuoc, dvu, vung, kl_tu $$;
create or replace function pbp_cuoc_ct_nh(b_xml text) returns void language sql as $$
    select qf_ma_nh('bp_cuoc_ct', b_xml, false, '{ma_dvi,bang_cuoc,dvu,vung,kl_tu}') $$;
create or replace function pbp_cuoc_ct_xoa(b_xml text) returns void language sql as $$
    select qf_ma_nh('bp_cuoc_ct', b_xml, true, '{ma_dvi,bang_cuoc,dvu,vung,kl_tu}') $$;
create or replace function pbp_ma_cod_lke() returns setof bp_ma_cod language sql stable as $$
    select * from bp_ma_cod where ma_dvi = qf_dvi() order by ma_dtac, tu $$;
create or replace function pbp_ma_cod_nh(b_xml text) returns void language sql as $$
    select qf_ma_nh('bp_ma_cod', b_xml, false, '{ma_dvi,ma_dtac,tu}') $$;
create or replace function pbp_ma_cod_xoa(b_xml text) returns void language sql as $$
    select qf_ma_nh('bp_ma_cod', b_xml, true, '{ma_dvi,ma_dtac,tu}') $$;
create or replace function pbp_vung_tinh_lke() returns setof bp_vung_tinh language sql stable as $$
    select * from bp_vung_tinh where ma_dvi = qf_dvi() order by tinh $$;
create or replace function pbp_vung_tinh_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_vung_tinh', b_xml) $$;
create or replace function pbp_vung_tinh_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_vung_tinh', b_xml, true) $$;
create or replace function pbp_cuoc_dv_lke() returns setof bp_cuoc_dv language sql stable as $$
    select * from bp_cuoc_dv where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_cuoc_dv_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_cuoc_dv', b_xml) $$;
create or replace function pbp_cuoc_dv_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_cuoc_dv', b_xml, true) $$;
create or replace function pvtai_loai_xe_lke() returns setof vtai_loai_xe language sql stable as $$
    select * from vtai_loai_xe where ma_dvi = qf_dvi() order by ma $$;
create or replace function pvtai_loai_xe_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('vtai_loai_xe', b_xml) $$;
create or replace function pvtai_loai_xe_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('vtai_loai_xe', b_xml, true) $$;
create or replace function pvtai_xe_lke() returns setof vtai_xe language sql stable as $$ select * from vtai_xe where ma_dvi = qf_dvi() order by ma $$;
create or replace function pvtai_xe_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('vtai_xe', b_xml) $$;
create or replace function pvtai_xe_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('vtai_xe', b_xml, true) $$;
create or replace function pbp_ty_gia_lke() returns setof bp_ty_gia language sql stable as $$ select * from bp_ty_gia order by ma_nt, ngay desc $$;
create or replace function pbp_ty_gia_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ty_gia', b_xml) $$;
create or replace function pbp_ty_gia_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ty_gia', b_xml, true) $$;

-- General parameters (transporter.cht_thamso): all of the unit's, or the value of one code.
create or replace function pht_thamso_xem(b_ma text) returns table (gtri text, ma text, ten text) language sql stable as $$
    select gtri, ma, ten from ht_thamso where ma_dvi = qf_dvi() and (coalesce(b_ma, '') = '' or ma = b_ma) order by ma $$;
create or replace function pht_thamso_nh(b_xml text) returns void language sql as $$
    insert into ht_thamso (ma_dvi, ma, gtri, ten)
    select qf_dvi(), x.ma, coalesce(x.gtri, ''), coalesce(x.ten, '') from xmltable('/*/*' passing xmlparse(document b_xml)
        columns ma text path 'ma', gtri text path 'gtri', ten text path 'ten') x where coalesce(x.ma, '') <> ''
    on conflict (ma_dvi, ma) do update set gtri = excluded.gtri, ten = excluded.ten $$;
create or replace function pht_thamso_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_thamso', b_xml, true) $$;

-- 2.Mã riêng
create or replace function pht_ma_phong_lke() returns setof ht_ma_phong language sql stable as $$
    select * from ht_ma_phong where ma_dvi = qf_dvi() order by ma $$;
create or replace function pht_ma_phong_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_ma_phong', b_xml) $$;
create or replace function pht_ma_phong_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_ma_phong', b_xml, true) $$;
create or replace function pht_ma_dvi_lke() returns setof ht_ma_dvi language sql stable as $$ select * from ht_ma_dvi order by ma_dvi $$;
create or replace function pht_ma_dvi_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_ma_dvi', b_xml) $$;
create or replace function pht_ma_dvi_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_ma_dvi', b_xml, true) $$;
create or replace function pht_dvi_module_lke() returns setof ht_dvi_module language sql stable as $$
    select * from ht_dvi_module where ma_dvi = qf_dvi() order by nsd, cap, modul $$;
create or replace function pht_dvi_module_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_dvi_module', b_xml) $$;
create or replace function pht_dvi_module_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_dvi_module', b_xml, true) $$;
create or replace function pbp_ma_phong_kh_lke() returns setof bp_ma_phong_kh language sql stable as $$
    select * from bp_ma_phong_kh where ma_dvi = qf_dvi() order by ma_kh, ma $$;
create or replace function pbp_ma_phong_kh_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_phong_kh', b_xml) $$;
create or replace function pbp_ma_phong_kh_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_phong_kh', b_xml, true) $$;
create or replace function pbp_ma_kh_lke() returns setof bp_ma_kh language sql stable as $$ select * from bp_ma_kh where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ma_kh_nh(b_xml text) returns void language plpgsql as $$
begin
    perform qf_ma_nh('bp_ma_kh', b_xml);
    update bp_ma_kh set ngay_tao = to_char(current_date, 'YYYYMMDD')::int
     where ma_dvi = qf_dvi() and ma = qf_ma_hang(b_xml)->>'ma' and coalesce(ngay_tao, 0) = 0;
end $$;
create or replace function pbp_ma_kh_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_kh', b_xml, true) $$;
-- The session's customer list (se.b_dt_ma_kh), as the login loads it.
create or replace function cpn_ma_kh_ds() returns table (ma text, ten text, ten_tat text, dchi text, so_dt text, dien_thoai text,
    loai text, kvuc text, ma_dvi text, mst text, nnhan_hcm text, dchi_hcm text, dthoai_hcm text, nnhan_dng text, dchi_dng text,
    dthoai_dng text, mo_ta text) language sql stable as $$
    select ma, ten, ten_tat, dchi, so_dt, dien_thoai, loai, kvuc, ma_dvi, mst, nnhan_hcm, dchi_hcm, dthoai_hcm,
        nnhan_dng, dchi_dng, dthoai_dng, mo_ta from bp_ma_kh where ma_dvi = qf_dvi() order by ma $$;

-- Users of the unit (the password kept as md5, unchanged when left empty) and their rights.
create or replace function pht_ma_nsd_lke() returns table (nsd text, ten text, phong text, kvuc text) language sql stable as $$
    select nsd, ten, phong, kvuc from ht_ma_nsd where ma_dvi = qf_dvi() order by nsd $$;
create or replace function pht_ma_nsd_nh(b_xml text) returns void language plpgsql as $$
declare b_hang jsonb := qf_ma_hang(b_xml);
begin
    if coalesce(b_hang->>'pas', '') = '' and not exists (select 1 from ht_ma_nsd where ma_dvi = qf_dvi() and nsd = b_hang->>'nsd') then
        raise exception 'loi:Chưa nhập mật khẩu:loi';
    end if;
    perform qf_ma_nh('ht_ma_nsd', xmlelement(name b, xmlelement(name r, xmlelement(name nsd, b_hang->>'nsd'), xmlelement(name ten, b_hang->>'ten'),
        xmlelement(name phong, b_hang->>'phong'), xmlelement(name kvuc, b_hang->>'kvuc'),
        xmlelement(name pas, coalesce(md5(nullif(b_hang->>'pas', '')), (select pas from ht_ma_nsd where ma_dvi = qf_dvi() and nsd = b_hang->>'nsd')))))::text);
end $$;
create or replace function pht_ma_nsd_xoa(b_xml text) returns void language sql as $$
    delete from ht_nsd_qu where ma_dvi = qf_dvi() and nsd = qf_ma_hang(b_xml)->>'nsd';
    select qf_ma_nh('ht_ma_nsd', b_xml, true) $$;
-- Every right the unit knows, chon = the user holds it.
create or replace function pht_ma_nsd_qu_lke(b_nsd text) returns table (md text, nv text, qu text, chon boolean) language sql stable as $$
    select q.md, q.nv, q.qu, bool_or(q.nsd = b_nsd) from ht_nsd_qu q where q.ma_dvi = qf_dvi() group by q.md, q.nv, q.qu order by 1, 2, 3 $$;
create or replace function pht_ma_nsd_qu_nh(b_nsd text, b_xml text) returns void language sql as $$
    delete from ht_nsd_qu where ma_dvi = qf_dvi() and nsd = b_nsd;
    insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu)
    select distinct qf_dvi(), b_nsd, x.md, x.nv, x.qu from xmltable('/*/*' passing xmlparse(document b_xml)
        columns md text path 'md', nv text path 'nv', qu text path 'qu', chon text path 'chon') x where x.chon = 'true' $$;

-- Codes of the handlers without a menu item: shifts, compensation rates, postmen (staff), mail routes, flat-rate charges.
create or replace function pbp_ma_ca_lke() returns setof bp_ma_ca language sql stable as $$ select * from bp_ma_ca where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ma_ca_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_ca', b_xml) $$;
create or replace function pbp_ma_ca_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_ca', b_xml, true) $$;
create or replace function pbp_ty_le_bt_lke() returns setof bp_ty_le_bt language sql stable as $$
    select * from bp_ty_le_bt where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ty_le_bt_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ty_le_bt', b_xml) $$;
create or replace function pbp_ty_le_bt_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ty_le_bt', b_xml, true) $$;
create or replace function pbp_ma_cbo_lke() returns setof bp_ma_cbo language sql stable as $$ select * from bp_ma_cbo where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ma_cbo_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_cbo', b_xml) $$;
create or replace function pbp_ma_cbo_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_cbo', b_xml, true) $$;
create or replace function pbp_duong_thu_lke() returns setof bp_duong_thu language sql stable as $$
    select * from bp_duong_thu where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_duong_thu_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu', b_xml) $$;
create or replace function pbp_duong_thu_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu', b_xml, true) $$;
create or replace function pbp_duong_thu_den_lke() returns setof bp_duong_thu_den language sql stable as $$
    select * from bp_duong_thu_den where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_duong_thu_den_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu_den', b_xml) $$;
create or replace function pbp_duong_thu_den_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu_den', b_xml, true) $$;
create or replace function pbp_duong_thu_bta_lke() returns setof bp_duong_thu_bta language sql stable as $$
    select * from bp_duong_thu_bta where ma_dvi = qf_dvi() order by duong_thu, ma_bta $$;
create or replace function pbp_duong_thu_bta_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu_bta', b_xml) $$;
create or replace function pbp_duong_thu_bta_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_duong_thu_bta', b_xml, true) $$;
create or replace function pbp_ma_cuoc_tn_lke() returns setof bp_ma_cuoc_tn language sql stable as $$
    select * from bp_ma_cuoc_tn where ma_dvi = qf_dvi() order by ma $$;
create or replace function pbp_ma_cuoc_tn_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_cuoc_tn', b_xml) $$;
create or replace function pbp_ma_cuoc_tn_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('bp_ma_cuoc_tn', b_xml, true) $$;

-- Adjustments on the unit's bills of a period (dates int yyyymmdd), optionally of one customer:
-- the surcharge set to a percentage of the main charge, or the amounts of a currency's bills moved from one rate to another.
-- Amounts in VND stay whole, in a foreign currency keep two decimals; the surcharge's VAT is worked out again as the parcel
-- screens do (the VAT-inclusive charges / 11; none where the bill had none).
create or replace function pbp_dchinh_lke(b_tu int, b_den int, b_ma_kh text, b_ma_nt text) returns table (so_hieu text, ngay_ht int,
    ma_kh text, ma_nt text, cuoc_chinh numeric, phu_phi numeric, vat numeric, tong_tien numeric) language sql stable as $$
    select so_hieu, ngay_ht, ma_kh, ma_nt, cuoc_chinh, phu_phi, vat, tong_tien from bp
     where ma_dvi = qf_dvi() and ngay_ht between b_tu and b_den and (coalesce(b_ma_kh, '') = '' or ma_kh = b_ma_kh)
       and (coalesce(b_ma_nt, '') = '' or ma_nt = b_ma_nt) order by ngay_ht, so_hieu $$;
create or replace function pbp_dchinh_phi_nh(b_tu int, b_den int, b_ma_kh text, b_ty_le numeric) returns void language sql as $$
    update bp set tong_tien = tong_tien - phu_phi + n.pp, phu_phi = n.pp,
        vat = case when vat = 0 then 0 else round((cuoc_chinh + cuoc_dv + cuoc_bs + n.pp) / 11, n.le) end
      from (select so_id, le, round(cuoc_chinh * b_ty_le / 100, le) pp
            from (select so_id, cuoc_chinh, case when ma_nt = 'VND' then 0 else 2 end le from bp) x) n
     where n.so_id = bp.so_id and ma_dvi = qf_dvi() and ngay_ht between b_tu and b_den and (coalesce(b_ma_kh, '') = '' or ma_kh = b_ma_kh) $$;
create or replace function pbp_dchinh_tgia_nh(b_tu int, b_den int, b_ma_nt text, b_tg_cu numeric, b_tg_moi numeric) returns void
language plpgsql as $$
declare b_le int := case when b_ma_nt = 'VND' then 0 else 2 end;
begin
    if coalesce(b_tg_cu, 0) = 0 or coalesce(b_tg_moi, 0) = 0 then raise exception 'loi:Chưa nhập tỷ giá:loi'; end if;
    update bp set cuoc_chinh = round(cuoc_chinh * b_tg_moi / b_tg_cu, b_le), cuoc_dv = round(cuoc_dv * b_tg_moi / b_tg_cu, b_le),
        cuoc_bs = round(cuoc_bs * b_tg_moi / b_tg_cu, b_le), phu_phi = round(phu_phi * b_tg_moi / b_tg_cu, b_le),
        giamgia = round(giamgia * b_tg_moi / b_tg_cu, b_le), vat = round(vat * b_tg_moi / b_tg_cu, b_le),
        tong_tien = round(tong_tien * b_tg_moi / b_tg_cu, b_le)
     where ma_dvi = qf_dvi() and ngay_ht between b_tu and b_den and ma_nt = b_ma_nt;
end $$;
