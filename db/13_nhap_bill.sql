-- Parcel entry (frm_bill_le, hang_khong_*, duong_sat, van_tai): the tariff, saving and listing bills, receipts, lookups.

-- The tariff. A bill is charged from the price list of its customer (bp_ma_kh.bang_cuoc), else of its partner,
-- else the unit's own ('' ); the zone of the destination (bp_vung_tinh, the code itself when it has none);
-- the band of bp_cuoc_ct that holds the weight in kg (a weight of 0 the lowest band), and above the last band cuoc_buoc
-- for each buoc kg more.
create or replace function qf_cuoc(b_ma_kh text, b_ma_dtac text, b_dvu text, b_tinh text, b_kl numeric) returns numeric
language plpgsql stable as $$
declare b_bang text; b_vung text; b_r bp_cuoc_ct;
begin
    select bang_cuoc into b_bang from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma_kh;
    if coalesce(b_bang, '') = '' then
        select bang_cuoc into b_bang from bp_ma_dtac where ma_dvi = qf_dvi() and ma = b_ma_dtac;
    end if;
    b_bang := coalesce(b_bang, '');
    select vung into b_vung from bp_vung_tinh where ma_dvi = qf_dvi() and tinh = b_tinh;
    b_vung := coalesce(b_vung, b_tinh);
    select * into b_r from bp_cuoc_ct where ma_dvi = qf_dvi() and bang_cuoc = b_bang and dvu = b_dvu and vung = b_vung
        and (b_kl > kl_tu or b_kl <= 0) and b_kl <= kl_den order by case when b_kl > 0 then -kl_tu else kl_tu end limit 1;
    if found then return b_r.cuoc; end if;
    select * into b_r from bp_cuoc_ct where ma_dvi = qf_dvi() and bang_cuoc = b_bang and dvu = b_dvu and vung = b_vung
        and b_kl > kl_den order by kl_den desc limit 1;
    if not found then return 0; end if;
    return b_r.cuoc + case when b_r.buoc > 0 then ceil((b_kl - b_r.kl_den) / b_r.buoc) * b_r.cuoc_buoc else 0 end;
end $$;

-- Main charge of a retail bill: charge, delivery charge, fuel surcharge % (unit parameter phu_phi), VAT, remote-district charge.
create or replace function cpn_gtri_cuoc_chinh_1(b_kieu int, b_ma_kh text, b_ma_dtac text, b_loai_bp text, b_kl numeric,
    b_tinh text, b_huyen int, b_qte int, b_gui_tu text, b_ngay_ht int)
returns table (cuoc numeric, cuoc_phat numeric, phu_phi numeric, vat numeric, cuoc_hx numeric) language sql stable as $$
    select qf_cuoc(b_ma_kh, b_ma_dtac, b_loai_bp, b_tinh, b_kl), 0::numeric,
        coalesce((select nullif(gtri, '')::numeric from ht_thamso where ma_dvi = qf_dvi() and ma = 'phu_phi'), 0), 0::numeric, 0::numeric $$;

-- Value-added services of a bill (codes separated by , or ;): a fixed fee plus ty_le % of the main charge, the fee first.
drop function if exists cpn_gtri_cuoc_dv_1(int, text, text, text, numeric, text, int, int, numeric, numeric, text);
create or replace function cpn_gtri_cuoc_dv_1(b_kieu int, b_ma_kh text, b_ma_dtac text, b_dv text, b_kl numeric, b_tinh text,
    b_huyen int, b_qte int, b_kgia numeric, b_cchinh numeric, b_noi_gui text)
returns table (cuoc numeric, ma text) language sql stable as $$
    select round(d.cuoc + d.ty_le * coalesce(b_cchinh, 0) / 100), d.ma from bp_cuoc_dv d
    where d.ma_dvi = qf_dvi() and d.ma in (select trim(x) from regexp_split_to_table(coalesce(b_dv, ''), '[,;]') x) $$;

-- Charges of the air, rail and road screens: the weight comes in grams; a service code adds its fee.
create or replace function cpn_gtri_cuoc_chinh_hk_1(b_ma_kh text, b_loai_bp text, b_kl int, b_dvu text, b_noi_den text,
    b_giac numeric, b_ngay int) returns table (cuoc numeric) language sql stable as $$
    select round(qf_cuoc(b_ma_kh, '', b_loai_bp, b_noi_den, b_kl / 1000.0)
        + coalesce((select d.cuoc from bp_cuoc_dv d where d.ma_dvi = qf_dvi() and d.ma = b_dvu and b_dvu <> '0'), 0)) $$;
create or replace function cpn_gtri_cuoc_chinh_vtai(b_ma_kh text, b_loai_bp text, b_kl int, b_dvu text, b_noi_den text,
    b_nhom numeric, b_ngay int) returns table (cuoc numeric) language sql stable as $$
    select * from cpn_gtri_cuoc_chinh_hk_1(b_ma_kh, b_loai_bp, b_kl, b_dvu, b_noi_den, b_nhom, b_ngay) $$;
create or replace function cpn_gtri_cuoc_chinh_ds(b_ma_kh text, b_loai_bp text, b_kl int, b_dvu text, b_noi_den text,
    b_kl_qd numeric, b_ngay int, b_cvu text, b_giao_nhan int) returns table (cuoc numeric) language sql stable as $$
    select * from cpn_gtri_cuoc_chinh_hk_1(b_ma_kh, b_loai_bp, b_kl, b_dvu, b_noi_den, 0, b_ngay) $$;

-- COD fees: the band of the collected amount, the partner's own bands before the unit's ('').
create or replace function cpn_ma_cod_ct(b_ma text, b_tien_cod numeric, b_tinh text, b_huyen text, b_bp_dv text)
returns table (thu_ho numeric, chuyen_tien numeric) language sql stable as $$
    select coalesce(c.thu_ho, 0), coalesce(c.chuyen_tien, 0) from (select 1) x left join lateral (
        select * from bp_ma_cod where ma_dvi = qf_dvi() and ma_dtac in (coalesce(b_ma, ''), '') and coalesce(b_tien_cod, 0) > 0
            and b_tien_cod >= tu and b_tien_cod <= den order by ma_dtac desc limit 1) c on true $$;
create or replace function cpn_ma_cod_ct(b_ma text, b_tien_cod numeric, b_tinh text, b_huyen text, b_bp_dv text, b_loai_bp text)
returns table (thu_ho numeric, chuyen_tien numeric) language sql stable as $$
    select * from cpn_ma_cod_ct(b_ma, b_tien_cod, b_tinh, b_huyen, b_bp_dv) $$;
create or replace function cpn_ma_cod_sp_ct(b_ma text, b_tien_cod numeric, b_tinh text, b_huyen text, b_bp_dv text, b_loai_bp text)
returns table (thu_ho numeric, chuyen_tien numeric) language sql stable as $$
    select * from cpn_ma_cod_ct(b_ma, b_tien_cod, b_tinh, b_huyen, b_bp_dv) $$;

-- Zones.
create or replace function cpn_ma_vung_cuoc_hk(b_loai_bp text, b_tuyen text, b_ma_kh text) returns table (vung text)
language sql stable as $$
    select coalesce((select v.vung from bp_vung_tinh v where v.ma_dvi = qf_dvi() and v.tinh = b_tuyen), b_tuyen) $$;
create or replace function cpn_ma_kvuc_dvi() returns table (kvuc text) language sql stable as $$
    select coalesce((select d.kvuc from ht_ma_dvi d where d.ma_dvi = qf_dvi()), '') $$;
create or replace function cpn_ma_kvuc_tinh(b_tinh text) returns table (kvuc text) language sql stable as $$
    select coalesce((select t.kvuc from bp_ma_tinh t where t.ma_tinh = b_tinh), '') $$;
create or replace function cpn_ma_kvuc_nuoc(b_nuoc text) returns table (kvuc text) language sql stable as $$
    select coalesce((select n.kvuc from bp_ma_nuoc n where n.ma = b_nuoc), '') $$;
-- The partners (BP_MA_BCUOC_DT, BP_MA_BCUOC_DT_MOI) are listed by db/12_bang_ke.sql.

-- Saving. The retail bill keeps the COD fee of its collected amount (cpn_ma_cod_ct) and adds it to the total.
create or replace function cpn_bp_kl_nh_2(b_kieu text, b_so_id bigint, b_so_hieu text, b_loai_bp text, b_ngay int, b_ma_kh text,
    b_dchi_gui text, b_nguoi_nhan text, b_dchi_nhan text, b_dthoai_nhan text, b_so_kien int, b_kluong numeric, b_tinh text,
    b_dvu text, b_huyen text, b_p_t text, b_ma_nt text, b_dai numeric, b_rong numeric, b_cao numeric, b_kluong_qd numeric,
    b_nd text, b_phong text, b_nv_gn text, b_cod numeric, b_cuoc_chinh numeric, b_cuoc_dv numeric, b_ppnl numeric,
    b_tong_cuoc numeric, b_vat numeric, b_dthu numeric, b_gio text, b_trang_thai text, b_ma_dtac text, b_bill_dtac text)
returns void language plpgsql as $$
declare b_phi numeric;
begin
    if coalesce(b_so_hieu, '') = '' then raise exception 'loi:Nhập số hiệu:loi'; end if;
    if exists (select 1 from bp where so_hieu = b_so_hieu and so_id <> coalesce(b_so_id, 0)) then
        raise exception 'loi:Số hiệu đã có:loi';
    end if;
    select thu_ho into b_phi from cpn_ma_cod_ct(b_ma_dtac, b_cod, b_tinh, b_huyen, '0');
    delete from bp where so_id = b_so_id and ma_dvi = qf_dvi();
    insert into bp (so_id, ma_dvi, so_hieu, ngay_ht, gio, nsd, ma_kh, ten_kh, kh_gui, dchi_gui, dthoai_gui, nguoi_nhan, dchi_nhan,
        dthoai_nhan, tinh, huyen, dvu, loai_bp, nd, so_kien, kluong, kluong_qd, dai, rong, cao, cuoc_chinh, cuoc_dv, phu_phi, vat,
        tong_tien, cod, tien_cod, ma_nt, nv_gn, phong, ma_dtac, bill_dtac, trang_thai, p_t)
    select case when coalesce(b_so_id, 0) > 0 then b_so_id else nextval('bp_so_id') end, qf_dvi(), b_so_hieu, b_ngay, b_gio,
        qf_nsd(), b_ma_kh, k.ten, coalesce(k.ten_tat, ''), b_dchi_gui, coalesce(k.so_dt, ''), b_nguoi_nhan, b_dchi_nhan, b_dthoai_nhan,
        b_tinh, b_huyen, b_dvu, b_loai_bp, b_nd, b_so_kien, b_kluong, b_kluong_qd, b_dai, b_rong, b_cao, b_cuoc_chinh, b_cuoc_dv,
        b_ppnl, b_vat, b_dthu + b_phi, b_cod, b_phi, b_ma_nt, b_nv_gn, b_phong, b_ma_dtac, b_bill_dtac, b_trang_thai, b_p_t
    from (select 1) x left join bp_ma_kh k on k.ma_dvi = qf_dvi() and k.ma = b_ma_kh;
end $$;

-- The air, rail and road screens: 'N' saves the bill (new when so_id is 0), 'X' cancels (deletes) it.
create or replace function cpn_bp_hk_nh_1(b_kieu text, b_so_id bigint, b_so_hieu text, b_loai_bp text, b_ngay int, b_ma_kh text,
    b_kh_gui text, b_dchi_gui text, b_dthoai_gui text, b_nguoi_nhan text, b_dchi_nhan text, b_dthoai_nhan text, b_so_kien numeric,
    b_kluong numeric, b_tinh text, b_noi_den text, b_dvu text, b_giao_nhan text, b_p_t text, b_ma_nt text, b_tien_tt numeric,
    b_dthu numeric, b_giamgia numeric, b_cuoc_chinh numeric, b_dvu_db numeric, b_dai numeric, b_rong numeric, b_cao numeric,
    b_kluong_qd numeric, b_nd text, b_gio text, b_nv_gn text, b_vat numeric, b_cod numeric, b_trang_thai text)
returns void language plpgsql as $$
begin
    if b_kieu = 'X' then
        delete from bp where so_id = b_so_id and ma_dvi = qf_dvi();
        return;
    end if;
    if coalesce(b_so_hieu, '') = '' then raise exception 'loi:Nhập số hiệu:loi'; end if;
    if exists (select 1 from bp where so_hieu = b_so_hieu and so_id <> coalesce(b_so_id, 0)) then
        raise exception 'loi:Số hiệu đã có:loi';
    end if;
    delete from bp where so_id = b_so_id and ma_dvi = qf_dvi();
    insert into bp (so_id, ma_dvi, so_hieu, ngay_ht, gio, nsd, ma_kh, ten_kh, kh_gui, dchi_gui, dthoai_gui, nguoi_nhan, dchi_nhan,
        dthoai_nhan, tinh, noi_den, dvu, loai_bp, nd, so_kien, kluong, kluong_qd, dai, rong, cao, cuoc_chinh, giamgia, vat,
        tong_tien, cod, ma_nt, nv_gn, trang_thai, p_t, tien_tt, giao_nhan, dvu_db)
    values (case when coalesce(b_so_id, 0) > 0 then b_so_id else nextval('bp_so_id') end, qf_dvi(), b_so_hieu, b_ngay, b_gio,
        qf_nsd(), b_ma_kh, coalesce((select ten from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma_kh), ''), b_kh_gui, b_dchi_gui,
        b_dthoai_gui, b_nguoi_nhan, b_dchi_nhan, b_dthoai_nhan, b_tinh, b_noi_den, b_dvu, b_loai_bp, b_nd, b_so_kien, b_kluong,
        b_kluong_qd, b_dai, b_rong, b_cao, b_cuoc_chinh, b_giamgia, b_vat, b_dthu, b_cod, b_ma_nt, b_nv_gn, b_trang_thai, b_p_t,
        b_tien_tt, b_giao_nhan, b_dvu_db);
end $$;
create or replace function cpn_bp_vtai_nh(b_kieu text, b_so_id bigint, b_so_hieu text, b_loai_bp text, b_ngay int, b_ma_kh text,
    b_kh_gui text, b_dchi_gui text, b_dthoai_gui text, b_nguoi_nhan text, b_dchi_nhan text, b_dthoai_nhan text, b_so_kien numeric,
    b_kluong numeric, b_tinh text, b_noi_den text, b_dvu text, b_giao_nhan text, b_p_t text, b_ma_nt text, b_tien_tt numeric,
    b_dthu_qd numeric, b_dthu_qd2 numeric, b_dthu numeric, b_giamgia numeric, b_dai numeric, b_rong numeric, b_cao numeric,
    b_kluong_qd numeric, b_nd text, b_gio text, b_nv_gn text, b_dvu_db numeric, b_cuoc_chinh numeric, b_trang_thai text,
    b_so_luong numeric) returns void language sql as $$
    select cpn_bp_hk_nh_1(b_kieu, b_so_id, b_so_hieu, b_loai_bp, b_ngay, b_ma_kh, b_kh_gui, b_dchi_gui, b_dthoai_gui, b_nguoi_nhan,
        b_dchi_nhan, b_dthoai_nhan, b_so_kien, b_kluong, b_tinh, b_noi_den, b_dvu, b_giao_nhan, b_p_t, b_ma_nt, b_tien_tt, b_dthu,
        b_giamgia, b_cuoc_chinh, b_dvu_db, b_dai, b_rong, b_cao, b_kluong_qd, b_nd, b_gio, b_nv_gn, 0, 0, b_trang_thai) $$;

-- Deleting a bill of the session's unit.
create or replace function cpn_bill_xoa(b_so_id bigint) returns void language plpgsql as $$
begin
    delete from bp where so_id = b_so_id and ma_dvi = qf_dvi();
    if not found then raise exception 'loi:Không tìm thấy bill:loi'; end if;
end $$;

-- Bills with the entry screens' grid columns, as text (those no bill keeps, such as the rail car, empty); the lists below take those of the session's unit on a day (0: every day).
create or replace view bp_lke as
    select b.loai_bp, b.so_id::text so_id, b.so_hieu, b.ma_kh, b.kh_gui, b.dchi_gui, b.dthoai_gui dt_gui, b.nguoi_nhan nnhan_nhan,
        b.dchi_nhan, b.dthoai_nhan, b.so_kien::text so_kien, b.kluong::text kluong, b.tinh, b.noi_den, b.giao_nhan, b.dvu,
        b.tong_tien::text dthu, b.giamgia::text giamgia, b.tien_tt::text tien_tt, b.nd, b.dai::text dai, b.rong::text rong,
        b.cao::text cao, b.kluong_qd::text kluong_qd, b.p_t, b.gio, b.nv_gn, b.dvu_db::text dvu_db, b.cuoc_chinh::text cuoc_chinh,
        b.trang_thai ma_tke, to_char(to_date(nullif(b.ngay_ht, 0)::text, 'YYYYMMDD'), 'DD/MM/YYYY') ngay_adung, b.vat::text vat,
        '0'::text m3, '0'::text don_gia, '0'::text dvi_tinh, ''::text bxe_lay, ''::text bta_lay, ''::text bxe_phat, ''::text bta_phat,
        ''::text so_khoang, ''::text ngay_di, b.ten_kh, b.cod::text cod, b.tien_cod::text tien_cod, ''::text ma_kh_nhan, ''::text cccd,
        ''::text ngay_cccd, ''::text noi_cap_cccd, b.so_kien::text so_luong, b.huyen, b.ma_dtac, b.ma_dvi, b.ngay_ht,
        b.ma_hang, '0'::text met_khoi, '0'::text cuoc_met_khoi, ''::text so_toa, ''::text vi_tri, ''::text xe_thu, '0'::text phi_thu,
        ''::text xe_phat, '0'::text phi_phat
    from bp b;
create or replace function cpn_bp_hk_xem_2_1(b_ngay int, b_ma_dtac text, b_trang_thai text) returns setof bp_lke
language sql stable as $$
    select * from bp_lke where ma_dvi = qf_dvi() and (coalesce(b_ngay, 0) = 0 or ngay_ht = b_ngay)
        and (coalesce(b_ma_dtac, '') = '' or ma_dtac = b_ma_dtac) order by so_id::bigint $$;
create or replace function cpn_bp_hk_xem_375(b_ngay int, b_tinh text, b_x int, b_chon int) returns setof bp_lke
language sql stable as $$
    select * from bp_lke where ma_dvi = qf_dvi() and (coalesce(b_ngay, 0) = 0 or ngay_ht = b_ngay)
        and (coalesce(b_tinh, '') = '' or tinh = b_tinh) order by so_id::bigint $$;
create or replace function cpn_bp_hk_xem_247(b_ngay int, b_tinh text, b_x int, b_chon int) returns setof bp_lke
language sql stable as $$ select * from cpn_bp_hk_xem_375(b_ngay, b_tinh, b_x, b_chon) $$;
create or replace function cpn_bp_vtai_xem(b_ngay int, b_tinh text, b_x text, b_chon int) returns setof bp_lke
language sql stable as $$ select * from cpn_bp_hk_xem_375(b_ngay, b_tinh, 0, b_chon) $$;

-- One bill by its number (frm_bill_le's find), with the names its form reads.
create or replace function cpn_bp_hk_xem_1(b_so_hieu text)
returns table (so_id text, so_hieu text, ma_kh text, kh_gui text, dt_gui text, bill_dtac text, tinh text, noi_den text,
    nnhan_nhan text, dthoai_nhan text, loai_bp text, so_kien text, kluong text, dchi_gui text, dchi_nhan text, dvu text,
    phong text, huyen text, cuoc_bs text, p_phi text, vat text, gio text, dthu text, dai text, rong text, cao text,
    kluong_qd text, nd text, nv_gn text, dvu_db text, tien_tt text, cuoc_chinh text, ngay_adung text, ma_tke text, p_t text,
    ma_nt text, imageurl text)
language sql stable as $$
    select b.so_id::text, b.so_hieu, b.ma_kh, b.kh_gui, b.dthoai_gui, b.bill_dtac, b.tinh, b.noi_den, b.nguoi_nhan, b.dthoai_nhan,
        b.loai_bp, b.so_kien::text, b.kluong::text, b.dchi_gui, b.dchi_nhan, b.dvu, b.phong, b.huyen, b.cuoc_dv::text,
        b.phu_phi::text, b.vat::text, b.gio, b.tong_tien::text, b.dai::text, b.rong::text, b.cao::text, b.kluong_qd::text, b.nd,
        b.nv_gn, b.cod::text, (b.cuoc_chinh + b.cuoc_dv + b.phu_phi)::text, b.cuoc_chinh::text,
        to_char(to_date(nullif(b.ngay_ht, 0)::text, 'YYYYMMDD'), 'DD/MM/YYYY'), b.trang_thai, b.p_t, b.ma_nt, ''::text
    from bp b where b.ma_dvi = qf_dvi() and b.so_hieu = b_so_hieu $$;

-- Receipts: a receipt row of a bill; tien_chu carries the amount that the form or the layout puts in words.
-- No so_kien: unit 210's printing adds that column itself, from the bill's pieces (CPN_SK_XEM).
drop view if exists bp_phieu_thu;
create view bp_phieu_thu as
    select b.so_id, b.so_hieu, to_char(to_date(nullif(b.ngay_ht, 0)::text, 'YYYYMMDD'), 'DD/MM/YYYY') ngay_ht, b.gio, b.ma_kh,
        b.ten_kh, b.phong, b.kh_gui, b.dchi_gui, b.dthoai_gui, b.nguoi_nhan, b.dchi_nhan, b.dthoai_nhan,
        coalesce(t.ten, b.tinh) tinh_nhan, b.dchi_nhan dchi, b.nd, b.dvu, b.kluong, b.cuoc_chinh, b.cuoc_dv, b.phu_phi,
        b.vat, b.cod, b.tien_cod, b.tong_tien, b.tong_tien::text tien_chu, b.nv_gn, d.ten ten_dvi, d.dchi dchi_dvi, b.ma_dvi
    from bp b left join bp_ma_tinh t on t.ma_tinh = b.tinh left join ht_ma_dvi d on d.ma_dvi = b.ma_dvi;
create or replace function cpn_phieu_thu(b_so_id bigint) returns setof bp_phieu_thu language sql stable as $$
    select * from bp_phieu_thu where so_id = b_so_id and ma_dvi = qf_dvi() $$;
create or replace function cpn_phieu_thu_300(b_so_id bigint) returns setof bp_phieu_thu language sql stable as $$
    select * from cpn_phieu_thu(b_so_id) $$;
create or replace function cpn_phieu_thu_530_a7(b_so_id bigint) returns setof bp_phieu_thu language sql stable as $$
    select * from cpn_phieu_thu(b_so_id) $$;
create or replace function cpn_phieu_thu_930(b_so_id bigint) returns setof bp_phieu_thu language sql stable as $$
    select * from cpn_phieu_thu(b_so_id) $$;
create or replace function cpn_phieu_thu_ext(b_so_id bigint) returns setof bp_phieu_thu language sql stable as $$
    select * from cpn_phieu_thu(b_so_id) $$;
-- The receipts of the bills listed in the XML of a table with the column so_id, in its order.
create or replace function cpn_phieu_thu_ds(b_xml text) returns setof bp_phieu_thu language sql stable as $$
    select p.* from xmltable('/*/*' passing xmlparse(document b_xml) columns stt for ordinality, so_id bigint path 'so_id') x
    join bp_phieu_thu p on p.so_id = x.so_id and p.ma_dvi = qf_dvi() order by x.stt $$;
-- The goods lines of a receipt: the bill's own line, its content as description (the screens fill an empty one).
drop function if exists cpn_phieu_thu_sk_375(bigint);
create or replace function cpn_phieu_thu_sk_375(b_so_id bigint)
returns table (stt text, mo_ta text, so_kien text, kluong text, kich_thuoc text, ghi_chu text) language sql stable as $$
    select '1'::text, b.nd, b.so_kien::text, b.kluong::text, concat_ws('x', b.dai, b.rong, b.cao), ''::text from bp b
    where b.so_id = b_so_id and b.ma_dvi = qf_dvi() $$;
-- The air, rail and road receipts, by bill id or number; the screens rewrite these text columns before showing them.
create or replace view bp_bc_hk as
    select b.so_id::text so_id, b.so_hieu, to_char(to_date(nullif(b.ngay_ht, 0)::text, 'YYYYMMDD'), 'DD/MM/YYYY') ngay_thang,
        b.ma_kh, b.ten_kh, b.dchi_gui dchi, b.kh_gui, b.dchi_gui, b.dthoai_gui, b.nguoi_nhan, b.dchi_nhan, b.dthoai_nhan,
        coalesce(t.ten, b.tinh) tinh, coalesce(s.ten, b.loai_bp) ten_sp, b.nd, b.so_kien::text so_kien, b.kluong::text kluong,
        b.kluong_qd::text kluong_qd, b.cuoc_chinh::text cuoc_chinh, b.vat::text vat, b.tong_tien::text phi,
        (b.tong_tien - b.giamgia)::text dthu_qd, b.tien_tt::text tien_tt, b.p_t, ''::text ht_tt, b.tong_tien::text tien_chu,
        b.nv_gn, d.ten ten_dvi, b.ma_dvi
    from bp b left join bp_ma_tinh t on t.ma_tinh = b.tinh left join bp_ma_sp s on s.ma = b.loai_bp
        left join ht_ma_dvi d on d.ma_dvi = b.ma_dvi;
create or replace function cpn_bc_hk(b_ngay int, b_so text, b_ma_kh text) returns setof bp_bc_hk language sql stable as $$
    select * from bp_bc_hk where ma_dvi = qf_dvi() and (so_id = b_so or so_hieu = b_so) $$;
create or replace function cpn_bc_hk_375(b_ngay int, b_so text, b_ma_kh text) returns setof bp_bc_hk language sql stable as $$
    select * from cpn_bc_hk(b_ngay, b_so, b_ma_kh) $$;
create or replace function cpn_bc_hk_375_1(b_ngay int, b_so text, b_ma_kh text) returns setof bp_bc_hk language sql stable as $$
    select * from cpn_bc_hk(b_ngay, b_so, b_ma_kh) $$;

-- Lookups of the entry screens.
create or replace function pbp_ma_tinh_xem() returns table (ma_tinh text, ma text, ten text, kvuc text) language sql stable as $$
    select ma_tinh, ma_tinh, ten, kvuc from bp_ma_tinh order by ma_tinh $$;
create or replace function pbp_ma_nuoc_xem() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_nuoc order by ma $$;
create or replace function cpn_ma_loai_sp_xem() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_sp order by ma $$;
-- The value-added services of a day's tariff with their fee (gt); b_loai is the kind of list the screen asks for.
create or replace function bp_ma_tsc_xem_ctiet(b_ngay int, b_loai text) returns table (ma text, ten text, gt numeric)
language sql stable as $$ select ma, ten, cuoc from bp_cuoc_dv where ma_dvi = qf_dvi() order by ma $$;
-- A right of a user of the session's unit: 'C' when granted, else 'K'.
create or replace function cpn_ma_nsd_qu(b_nsd text, b_md text, b_nv text, b_qu text) returns table (kq text)
language sql stable as $$
    select case when exists (select 1 from ht_nsd_qu where ma_dvi = qf_dvi() and nsd = b_nsd and md = b_md and nv = b_nv
        and qu = b_qu) then 'C' else 'K' end $$;
-- A staff code of the session's unit (a courier or a user): how many there are, '0' when none.
create or replace function cpn_nsd_ktra(b_ma text) returns table (so text) language sql stable as $$
    select ((select count(*) from bp_ma_cbo where ma_dvi = qf_dvi() and ma = b_ma)
        + (select count(*) from ht_ma_nsd where ma_dvi = qf_dvi() and nsd = b_ma))::text $$;
-- The receiver a customer last sent to at this phone number.
create or replace function cpn_dt_xem(b_ma_kh text, b_dien_thoai text) returns table (ten text, dchi text, tinh text)
language sql stable as $$
    select nguoi_nhan, dchi_nhan, tinh from bp where ma_dvi = qf_dvi() and dthoai_nhan = b_dien_thoai
        and (coalesce(b_ma_kh, '') = '' or ma_kh = b_ma_kh) order by so_id desc limit 1 $$;
