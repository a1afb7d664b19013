-- Reports (5.Báo cáo, 4.Khai thác > BC 28-37): the functions the report viewer xem_bao_cao calls.
-- Dates arrive as int yyyymmdd; every report reads the session's unit (qf_dvi()) unless a unit list is given.
-- Money: tong = the bill's total (tong_tien, or its parts when that is not filled), pp_vat = VAT, cc_ppnl_vat = tong less VAT.
-- Paid (ttoan): what was paid at entry (tien_tt) and the payments against the bill (cpn_tt; not those between units, pt_tt 'N').

-- The unit's bills of a period with the money each report reads; b_dvi '' = the session's unit, else a list 'A/B/'.
drop function if exists bc_bp(int, int, text);
create or replace function bc_bp(b_ngay_d int, b_ngay_c int, b_dvi text default '') returns table (
    so_id bigint, ma_dvi text, ngay_ht int, so_hieu text, ma_kh text, ten_kh text, nsd text, tinh text, huyen text, noi_den text,
    dvu text, loai_bp text, so_kien int, kluong numeric, kluong_qd numeric, cuoc_chinh numeric, phu_phi numeric, vat numeric,
    tong numeric, cod numeric, nv_gn text, phong text, ma_dtac text, bill_dtac text, ghi_chu text, ttrang text, ngay_phat int,
    nguoi_nhan text, dchi_nhan text, dthoai_nhan text, nguoi_ky text, ma_nt text, gio text, ma_nuoc text, ttoan numeric)
language sql stable as $$
    select b.so_id, b.ma_dvi, b.ngay_ht, b.so_hieu, b.ma_kh, coalesce(nullif(k.ten, ''), b.ten_kh), b.nsd, b.tinh, b.huyen, b.noi_den,
        b.dvu, b.loai_bp, b.so_kien, b.kluong, b.kluong_qd, b.cuoc_chinh, b.cuoc_dv + b.cuoc_bs + b.phu_phi, b.vat,
        coalesce(nullif(b.tong_tien, 0), b.cuoc_chinh + b.cuoc_dv + b.cuoc_bs + b.phu_phi - b.giamgia + b.vat),
        greatest(b.cod, b.tien_cod), b.nv_gn, b.phong, b.ma_dtac, b.bill_dtac, b.ghi_chu,
        case when b.trang_thai = '4' then '4' when b.ngay_phat > 0 then '3' else '2' end, b.ngay_phat,
        b.nguoi_nhan, b.dchi_nhan, b.dthoai_nhan, b.nguoi_ky, b.ma_nt, b.gio, b.ma_nuoc,
        b.tien_tt + coalesce((select sum(t.tien) from cpn_tt t where t.so_id_bp = b.so_id and t.pt_tt <> 'N'), 0)
    from bp b left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where b.ngay_ht between b_ngay_d and b_ngay_c
      and b.ma_dvi = any(qf_ds_dvi(b_dvi)) $$;

-- The form's lists: units under the session's unit, zones, heading variants, per-unit layouts (product kinds: 13_nhap_bill.sql).
create or replace function cpn_dvi_tbo_lke() returns table (ma text, ten text) language sql stable as $$
    select ma_dvi, ten from ht_ma_dvi where ma_dvi = qf_dvi() or cap_tren = qf_dvi() order by ma_dvi $$;
create or replace function cpn_dvi_tbo_lke_1() returns table (ma text, ten text) language sql stable as $$
    select * from cpn_dvi_tbo_lke() $$;
create or replace function cpn_ma_kvuc_kh_xem() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_kvuc order by ma $$;
create or replace function cpn_loai_tieu_de(b_loai text) returns table (ma text, ten text) language sql stable as $$
    select '', 'Mẫu chuẩn' $$;
create or replace function pbp_kieu_bc(b_ma text) returns table (ten_bc text) language sql stable as $$
    select coalesce((select ten_bc from ht_kieu_bc where ma_dvi = qf_dvi() and ma = b_ma),
        (select ten_bc from ht_kieu_bc where ma_dvi = '' and ma = b_ma), b_ma) $$;

-- Names: a customer, partner or object (K customer, C staff, D unit) by code; a province's postal code.
create or replace function cpn_ma_kh_ct(b_ma text) returns table (ten text, ten_tat text, dchi text, dchi_lh text, lien_he text, mst text, so_dt text, email text)
language sql stable as $$
    select ten, ten_tat, dchi, dchi, lien_he, mst, coalesce(nullif(so_dt, ''), dien_thoai), email from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma $$;
create or replace function cpn_ma_kh_ctiet(b_ma text) returns table (ten text, dchi text) language sql stable as $$
    select ten, dchi from bp_ma_dtac where ma_dvi = qf_dvi() and ma = b_ma
    union all select ten, dchi from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma limit 1 $$;
create or replace function cpn_ma_cn_ct(b_ma text) returns table (ten text, ten_tat text, dchi text) language sql stable as $$
    select ten, ten_tat, dchi from bp_ma_kh where ma_dvi = qf_dvi() and ma = substr(b_ma, 2) and left(b_ma, 1) = 'K'
    union all select ten, ten, '' from bp_ma_cbo where ma_dvi = qf_dvi() and ma = substr(b_ma, 2) and left(b_ma, 1) = 'C'
    union all select ten, ten, dchi from ht_ma_dvi where ma_dvi = substr(b_ma, 2) and left(b_ma, 1) = 'D' $$;
create or replace function cpn_ma_tinh_ma_bchinh(b_ten text) returns table (ma_bchinh text) language sql stable as $$
    select coalesce(nullif(ma_bchinh, ''), ma_tinh) from bp_ma_tinh
    where upper(b_ten) in (upper(ma_tinh), upper(ten), upper(ma_bchinh)) limit 1 $$;


-- Row types shared by a report and its per-unit variants.
do $$ begin
    create type bc_dt_ngay_ct as (stt int, ngay_ht text, ma_kh text, ten_kh text, so_hieu text, bcuoc text, dchi text, kluong numeric,
        cuoc_chinh numeric, phu_phi numeric, tong numeric, bill_dtac text, ghi_chu text, l_sp text, loai_bp text, phong text, pt_tt text,
        cod numeric, ppnl numeric, vat numeric, nvn text, dchi_ct text, ten_nhan text, dt_nhan text, ma_nt text, vung_sau text, huyen text,
        kluong_qd numeric, tong_cuoc numeric, so_kien int, khoi numeric, bxe_nhan text, bta_nhan text, bxe_phat text, bta_phat text,
        cc_ppnl_vat numeric, pp_vat numeric);
exception when duplicate_object then null; end $$;
do $$ begin
    create type bc_cong_no_ct as (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_nhan text, dchi_ct text, tinh text, dvu text,
        so_kien int, kluong numeric, cuoc_chinh numeric, cuoc_chinh_tt numeric, cuoc_hx numeric, phu_phi numeric, ppnl numeric,
        ppnl_tn numeric, ppnl_qt numeric, cc_ppnl numeric, cc_bs numeric, tong numeric, vat numeric, phi numeric, dthu numeric, cod numeric,
        tong_cuoc_qt numeric, p_phi_qt numeric, vat_qt numeric, dthu_qt numeric, tong_phi_qt numeric, tong_phi_qd numeric, ttoan numeric,
        ghi_chu text);
exception when duplicate_object then null; end $$;

-- A bill's province matches a filter given as the province's code or its postal code.
create or replace function bc_tinh(b_tinh text, b_loc text) returns boolean language sql stable as $$
    select b_tinh = b_loc or exists (select 1 from bp_ma_tinh where ma_tinh = b_tinh and ma_bchinh = b_loc) $$;

-- 1. Revenue by day, bill by bill (DT_NGAY_CT): customer, destination, hour, service, kind, delivery, user, whole company ('C'), zone.
create or replace function cpn_bc_dt_ngay_ct_1(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text, b_nsd text, b_tct text, b_kvuc text, b_dvi text default '') returns setof bc_dt_ngay_ct
language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.ngay_ht::text, b.ma_kh, b.ten_kh, b.so_hieu, b.tinh, b.noi_den,
        b.kluong, b.cuoc_chinh, b.phu_phi, b.tong, b.bill_dtac, b.ghi_chu, b.dvu, b.loai_bp, b.phong,
        case when b.ttoan >= b.tong then 'T' else 'C' end, b.cod, 0::numeric, b.vat, b.nv_gn, b.dchi_nhan, b.nguoi_nhan, b.dthoai_nhan,
        b.ma_nt, '', b.huyen, b.kluong_qd, b.cuoc_chinh + b.phu_phi, b.so_kien, b.kluong, b.nsd, b.nsd, b.nv_gn, b.nv_gn,
        b.tong - b.vat, b.vat
    from bc_bp(b_ngay_d, b_ngay_c, case when b_tct = 'C' then (select string_agg(ma_dvi, '/') from ht_ma_dvi) else b_dvi end) b
    left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh) and (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh))
      and (coalesce(b_gio, '') = '' or b.gio = b_gio) and (coalesce(b_dvu, '') in ('', '-1') or b.dvu = b_dvu)
      and (coalesce(b_loai_bp, '') = '' or b.loai_bp = b_loai_bp) and (coalesce(b_nsd, '') = '' or b.nsd = b_nsd)
      and (coalesce(b_kvuc, '') in ('', '1') or k.kvuc = b_kvuc) $$;
create or replace function cpn_bc_dt_ngay_ds_ct(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text, b_nsd text, b_tct text, b_kvuc text) returns setof bc_dt_ngay_ct language sql stable as $$
    select * from cpn_bc_dt_ngay_ct_1(b_ngay_d, b_ngay_c, b_ma_kh, b_tinh, b_gio, b_dvu, b_loai_bp, b_giao_hang, b_nsd, b_tct, b_kvuc) $$;
create or replace function cpn_bc_dt_ngay_ct_1_530(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text, b_nsd text, b_tct text, b_kvuc text, b_ds_cn text) returns setof bc_dt_ngay_ct language sql stable as $$
    select * from cpn_bc_dt_ngay_ct_1(b_ngay_d, b_ngay_c, b_ma_kh, b_tinh, b_gio, b_dvu, b_loai_bp, b_giao_hang, b_nsd, b_tct, b_kvuc, b_ds_cn) $$;

-- 5.1 Revenue by day or month (b_loai '1'), for a destination, staff member, new customers only ('1'), whole company ('C').
create or replace function cpn_bc_doanh_thu_th_1(b_ngay_d int, b_ngay_c int, b_tinh text, b_cbo text, b_loai text, b_kh_moi text, b_tct text)
returns table (stt int, ngay_ht text, so_bill int, so_kien bigint, kluong numeric, cuoc_chinh numeric, phu_phi numeric, vat numeric, tong numeric)
language sql stable as $$
    select 0, case when b_loai = '1' then left(b.ngay_ht::text, 6) else b.ngay_ht::text end, count(*)::int, sum(b.so_kien), sum(b.kluong),
        sum(b.cuoc_chinh), sum(b.phu_phi), sum(b.vat), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c, case when b_tct = 'C' then (select string_agg(ma_dvi, '/') from ht_ma_dvi) else '' end) b
    left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh)) and (coalesce(b_cbo, '') = '' or b.nv_gn = b_cbo or k.nv_kd = b_cbo)
      and (coalesce(b_kh_moi, '0') <> '1' or k.ngay_tao >= b_ngay_d)
    group by 2 order by 2 $$;

-- 5.6 / 14.1 Revenue of the units under this one (list 'A/B/', else all of them), for one customer or all.
create or replace function cpn_bc_doanh_thu_th_cd(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_ds_dvi text)
returns table (stt int, ma_dvi text, ten_dvi text, so_bill int, kluong numeric, cuoc_chinh numeric, phu_phi numeric, vat numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by b.ma_dvi))::int, b.ma_dvi, max(d.ten), count(*)::int, sum(b.kluong), sum(b.cuoc_chinh),
        sum(b.phu_phi), sum(b.vat), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c, coalesce(nullif(b_ds_dvi, ''), (select string_agg(ma, '/') from cpn_dvi_tbo_lke()))) b
    join ht_ma_dvi d on d.ma_dvi = b.ma_dvi
    where coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh group by b.ma_dvi $$;

-- 5.2 Revenue by customer, at home (cuoc_tn) and abroad (cuoc_qt), new customers only when '1'; 5.3 by province.
create or replace function cpn_bc_th_kh(b_ngay_d int, b_ngay_c int, b_kh_moi text)
returns table (stt int, ma_kh text, ten_kh text, so_bill int, so_kien bigint, kluong numeric, cuoc_tn numeric, cuoc_qt numeric, vat numeric, tong numeric)
language sql stable as $$
    select 0, b.ma_kh, max(b.ten_kh), count(*)::int, sum(b.so_kien), sum(b.kluong),
        sum(case when b.ma_nuoc in ('', 'VN') then b.tong else 0 end), sum(case when b.ma_nuoc in ('', 'VN') then 0 else b.tong end), sum(b.vat), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where coalesce(b_kh_moi, '') <> '1' or k.ngay_tao >= b_ngay_d group by b.ma_kh order by b.ma_kh $$;
create or replace function cpn_tinh_doanh_thu_th_tat(b_ngay_d int, b_ngay_c int, b_loai text)
returns table (stt int, tinh text, ten_tinh text, sluong1 bigint, sluong2 numeric, sluong3 numeric, so_du numeric, tien numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by b.tinh))::int, b.tinh, max(t.ten), count(*), sum(b.kluong), sum(b.cuoc_chinh), sum(b.phu_phi),
        sum(b.vat), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b left join bp_ma_tinh t on t.ma_tinh = b.tinh group by b.tinh $$;

-- 5.4 by service; 5.5 by sales staff (the customers' nv_kd), 3.1 their bills; 8.1 discounts by customer.
create or replace function cpn_bc_dt_nv_th(b_ngay_d int, b_ngay_c int)
returns table (stt int, dvu text, ten_dvu text, so_bill int, kluong numeric, cuoc_chinh numeric, phu_phi numeric, vat numeric, tong numeric)
language sql stable as $$
    select 0, b.dvu, max(s.ten), count(*)::int, sum(b.kluong), sum(b.cuoc_chinh), sum(b.phu_phi), sum(b.vat), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b left join bp_ma_sp s on s.ma = b.dvu group by b.dvu order by b.dvu $$;
create or replace function cpn_bc_dt_nvkd_th_1(b_ngay_d int, b_ngay_c int, b_so_thang text, b_tct text)
returns table (stt int, ma_cbo text, ten_cbo text, ma_kh text, ten_kh text, so_bill int, kluong numeric, tong numeric)
language sql stable as $$
    select 0, k.nv_kd, max(c.ten), b.ma_kh, max(b.ten_kh), count(*)::int, sum(b.kluong), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh and k.nv_kd <> ''
    left join bp_ma_cbo c on c.ma_dvi = b.ma_dvi and c.ma = k.nv_kd
    where coalesce(nullif(b_so_thang, ''), '0') = '0' or k.ngay_tao >= to_char(to_date(b_ngay_c::text, 'YYYYMMDD')
        - make_interval(months => b_so_thang::int), 'YYYYMMDD')::int
    group by k.nv_kd, b.ma_kh order by 2, 4 $$;
create or replace function cpn_bc_dt_nvkd_ct(b_ngay_d int, b_ngay_c int, b_ma_cbo text)
returns table (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, ma_cbo text, kluong numeric, cuoc_chinh numeric, cuoc_bs numeric,
    ppnl numeric, vat numeric, tong numeric)
language sql stable as $$
    select 0, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.ten_kh, k.nv_kd, b.kluong, b.cuoc_chinh, b.phu_phi, 0::numeric, b.vat, b.tong
    from bc_bp(b_ngay_d, b_ngay_c) b join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh and k.nv_kd <> ''
    where coalesce(b_ma_cbo, '') = '' or k.nv_kd = b_ma_cbo order by b.ngay_ht, b.so_hieu $$;
create or replace function bc_ck_kh_th(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_loai text, b_kieu text)
returns table (stt int, ma_kh text, ten_kh text, so_bill int, tong numeric, giam_gia numeric, con_lai numeric)
language sql stable as $$
    select (row_number() over (order by b.ma_kh))::int, b.ma_kh, max(coalesce(nullif(k.ten, ''), b.ten_kh)), count(*)::int,
        sum(b.tong_tien + b.giamgia), sum(b.giamgia), sum(b.tong_tien)
    from bp b left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where b.ma_dvi = qf_dvi() and b.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh)
    group by b.ma_kh order by b.ma_kh $$;

-- 3. Revenue by delivery staff (cong_no_nvgn_ct), 5.7 growth by customer: this period against the same length before it.
create or replace function cpn_bc_dt_nvgn_ct(b_ngay_d int, b_ngay_c int, b_nv_gn text)
returns table (stt int, ngay_ht text, so_hieu text, nv_gn text, ma_kh text, ten_kh text, tinh text, kluong numeric, cuoc_chinh numeric,
    phu_phi numeric, vat numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by b.nv_gn, b.ngay_ht, b.so_hieu))::int, b.ngay_ht::text, b.so_hieu, b.nv_gn, b.ma_kh, b.ten_kh, b.tinh,
        b.kluong, b.cuoc_chinh, b.phu_phi, b.vat, b.tong
    from bc_bp(b_ngay_d, b_ngay_c) b where coalesce(b_nv_gn, '') = '' or b.nv_gn = b_nv_gn $$;
create or replace function cpn_bc_tang_truong_dt_kh_th(b_ngay_d int, b_ngay_c int, b_ma_kh text)
returns table (stt int, ma_kh text, ten_kh text, tong_truoc numeric, tong numeric, tang numeric, ty_le numeric)
language sql stable as $$
    with k as (select to_date(b_ngay_d::text, 'YYYYMMDD') d, to_date(b_ngay_c::text, 'YYYYMMDD') c),
    p as (select to_char(d - (c - d + 1), 'YYYYMMDD')::int d0, to_char(d - 1, 'YYYYMMDD')::int c0 from k),
    a as (select b.ma_kh, b.ten_kh, 0::numeric t0, b.tong t1 from bc_bp(b_ngay_d, b_ngay_c) b
          union all select b.ma_kh, b.ten_kh, b.tong, 0 from p, bc_bp(p.d0, p.c0) b)
    select (row_number() over (order by a.ma_kh))::int, a.ma_kh, max(a.ten_kh), sum(t0), sum(t1), sum(t1) - sum(t0),
        case when sum(t0) = 0 then null else round((sum(t1) - sum(t0)) * 100 / sum(t0), 2) end
    from a where coalesce(b_ma_kh, '') = '' or a.ma_kh = b_ma_kh group by a.ma_kh $$;

-- What each bill cost: the charges of the partner manifests (statements 'DI' to a partner) it went out on.
create or replace function bc_cp_bp(b_so_id bigint) returns numeric language sql stable as $$
    select coalesce(sum(c.tong), 0) from cpn_ctu_ct c join cpn_ctu u on u.so_id_ctu = c.so_id_ctu
    where c.so_id = b_so_id and u.loai = 'DI' and u.ma_dtac <> '' $$;

-- 11. Business result bill by bill, and by day.
create or replace function cpn_kqkd_ngay_ct_1(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text, b_nsd text)
returns table (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, tinh text, kluong numeric, tong_thu numeric, chi_phi numeric, lai numeric)
language sql stable as $$
    select 0, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.ten_kh, b.tinh, b.kluong, b.tong, bc_cp_bp(b.so_id), b.tong - bc_cp_bp(b.so_id)
    from bc_bp(b_ngay_d, b_ngay_c) b
    where (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh) and (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh))
      and (coalesce(b_dvu, '') in ('', '-1') or b.dvu = b_dvu) and (coalesce(b_loai_bp, '') = '' or b.loai_bp = b_loai_bp)
      and (coalesce(b_nsd, '') = '' or b.nsd = b_nsd)
    order by b.ngay_ht, b.so_hieu $$;
create or replace function cpn_kqkd_ngay_th(b_ngay_d int, b_ngay_c int)
returns table (stt int, ngay_ht text, so_bill int, tong_thu numeric, chi_phi numeric, chi_khac numeric, lai numeric)
language sql stable as $$
    with n as (select b.ngay_ht, count(*)::int so_bill, sum(b.tong) thu, sum(bc_cp_bp(b.so_id)) cp from bc_bp(b_ngay_d, b_ngay_c) b group by b.ngay_ht
               union all select ngay_ht, 0, 0, 0 from cpn_cp where ma_dvi = qf_dvi() and ngay_ht between b_ngay_d and b_ngay_c),
         k as (select ngay_ht, sum(tien + vat) ck from cpn_cp where ma_dvi = qf_dvi() and ngay_ht between b_ngay_d and b_ngay_c group by ngay_ht)
    select (row_number() over (order by n.ngay_ht))::int, n.ngay_ht::text, sum(so_bill)::int, sum(thu), sum(cp), coalesce(max(k.ck), 0),
        sum(thu) - sum(cp) - coalesce(max(k.ck), 0)
    from n left join k on k.ngay_ht = n.ngay_ht group by n.ngay_ht $$;

-- 2. Customer statement: bills of a customer ('' = all) with their charges. b_chua_tt '1' = unpaid bills only;
-- b_loai 'K' bills of the period, 'C' arising (bills of the period not yet on a statement), 'T' pending (unpaid up to the end date).
create or replace function cpn_bc_cong_no_ctiet(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_chua_tt text, b_kvuc text, b_kh_tong text,
    b_tct text, b_loai text, b_dvi text default '') returns setof bc_cong_no_ct
language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.nguoi_nhan, b.dchi_nhan, b.tinh,
        b.dvu, b.so_kien, b.kluong, b.cuoc_chinh, b.cuoc_chinh, 0::numeric, b.phu_phi, 0::numeric, 0::numeric, 0::numeric,
        b.cuoc_chinh, b.phu_phi, b.tong - b.vat, b.vat, b.tong - b.vat, b.tong, b.cod, 0::numeric, 0::numeric, 0::numeric, 0::numeric,
        0::numeric, b.tong - b.vat, b.ttoan, b.ghi_chu
    from bc_bp(case when b_loai = 'T' then 0 else b_ngay_d end, b_ngay_c,
               case when b_tct = 'C' then (select string_agg(ma_dvi, '/') from ht_ma_dvi) else b_dvi end) b
    left join bp_ma_kh k on k.ma_dvi = b.ma_dvi and k.ma = b.ma_kh
    where (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh or (b_kh_tong = '1' and b.ma_kh like b_ma_kh || '%'))
      and (coalesce(b_chua_tt, '0') <> '1' or b.ttoan < b.tong) and (b_loai <> 'T' or b.ttoan < b.tong)
      and (b_loai <> 'C' or not exists (select 1 from cpn_ctu_ct c join cpn_ctu u on u.so_id_ctu = c.so_id_ctu
                                         where c.so_id = b.so_id and u.loai = 'KH'))
      and (coalesce(b_kvuc, '') in ('', '1') or k.kvuc = b_kvuc) $$;
create or replace function cpn_bc_cong_no_ctiet_100(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_chua_tt text, b_kvuc text, b_kh_tong text,
    b_tct text, b_loai text) returns setof bc_cong_no_ct language sql stable as $$
    select * from cpn_bc_cong_no_ctiet(b_ngay_d, b_ngay_c, b_ma_kh, b_chua_tt, b_kvuc, b_kh_tong, b_tct, b_loai) $$;
create or replace function cpn_bc_cong_no_ctiet_250(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_chua_tt text, b_kvuc text, b_kh_tong text,
    b_tct text, b_loai text) returns setof bc_cong_no_ct language sql stable as $$
    select * from cpn_bc_cong_no_ctiet(b_ngay_d, b_ngay_c, b_ma_kh, b_chua_tt, b_kvuc, b_kh_tong, b_tct, b_loai) $$;
create or replace function vtai_bc_cong_no_ctiet(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_chua_tt text, b_kvuc text, b_kh_tong text,
    b_tct text, b_loai text) returns setof bc_cong_no_ct language sql stable as $$
    select * from cpn_bc_cong_no_ctiet(b_ngay_d, b_ngay_c, b_ma_kh, b_chua_tt, b_kvuc, b_kh_tong, b_tct, b_loai) $$;
create or replace function cpn_bc_cong_no_ctiet_530_1(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_chua_tt text, b_kvuc text, b_kh_tong text,
    b_tct text, b_loai text, b_ds_dvi text) returns setof bc_cong_no_ct language sql stable as $$
    select * from cpn_bc_cong_no_ctiet(b_ngay_d, b_ngay_c, b_ma_kh, b_chua_tt, b_kvuc, b_kh_tong, b_tct, b_loai, b_ds_dvi) $$;

-- 4. Partner cost: the bills sent through a partner ('' = all) with what the partner charged; b_dvu a service or ''.
create or replace function cpn_bc_cong_no_ctiet_dtac_1(b_ngay_d int, b_ngay_c int, b_ma_dtac text, b_dvu text)
returns table (stt int, ngay_ht text, so_hieu text, bill_dtac text, ma_dtac text, tinh text, dvu text, kluong numeric, kluong_phat numeric,
    cuoc_phat numeric, cuoc_bs numeric, vat numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by u.ngay_ht, b.so_hieu))::int, u.ngay_ht::text, b.so_hieu, b.bill_dtac, u.ma_dtac, b.tinh, b.dvu,
        b.kluong, c.kluong_phat, c.cuoc_phat, c.cuoc_bs, c.vat, c.tong
    from cpn_ctu u join cpn_ctu_ct c on c.so_id_ctu = u.so_id_ctu join bp b on b.so_id = c.so_id
    where u.ma_dvi = qf_dvi() and u.loai = 'DI' and u.ma_dtac <> '' and u.ngay_ht between b_ngay_d and b_ngay_c
      and (coalesce(b_ma_dtac, '') = '' or u.ma_dtac = b_ma_dtac) and (coalesce(b_dvu, '') = '' or b.dvu = b_dvu)
    order by u.ngay_ht, b.so_hieu $$;

-- 7. Debt by object (K customer, C delivery staff; the code after the letter, none = all): opening, charges, payments, closing;
-- a bill's payments count on its own date, payments on account (so_id_bp 0) on theirs.
-- b_cno 'C' = only those still owing.
create or replace function bcn_thop_dk_ps_ton_1(b_ngay_d int, b_ngay_c int, b_ma text, b_ma_nt text, b_so int, b_cno text, b_dvi text default '')
returns table (stt int, ma text, ten text, no_dk numeric, ps_no numeric, ps_co numeric, no_ck numeric)
language sql stable as $$
    with p as (select left(coalesce(nullif(b_ma, ''), 'K'), 1) l, substr(b_ma, 2) m),
    g as (select case when p.l = 'C' then b.nv_gn else b.ma_kh end ma, b.ngay_ht, b.tong no, b.ttoan co
          from p, bc_bp(0, b_ngay_c, b_dvi) b
          union all select t.ma_kh, t.ngay_ht, 0, t.tien from p, cpn_tt t
          where p.l = 'K' and t.so_id_bp = 0 and t.pt_tt <> 'N' and t.ngay_ht <= b_ngay_c and t.ma_dvi = any(qf_ds_dvi(b_dvi))),
    s as (select g.ma, sum(case when ngay_ht < b_ngay_d then no - co else 0 end) dk, sum(case when ngay_ht >= b_ngay_d then no else 0 end) ps_no,
              sum(case when ngay_ht >= b_ngay_d then co else 0 end) ps_co
          from g, p where g.ma <> '' and (p.m = '' or g.ma = p.m) group by g.ma)
    select (row_number() over (order by s.ma))::int, s.ma, coalesce((select ten from cpn_ma_cn_ct(p.l || s.ma) limit 1),
        (select k.ten from bp_ma_kh k where p.l = 'K' and k.ma = s.ma and k.ma_dvi = any(qf_ds_dvi(b_dvi)) limit 1), ''), s.dk, s.ps_no, s.ps_co,
        s.dk + s.ps_no - s.ps_co
    from s, p where coalesce(b_cno, 'K') <> 'C' or s.dk + s.ps_no - s.ps_co > 0 $$;
create or replace function bcn_thop_dk_ps_ton_kh(b_ngay_d int, b_ngay_c int, b_ma text, b_ma_nt text, b_so int, b_cno text)
returns table (stt int, ma text, ten text, no_dk numeric, ps_no numeric, ps_co numeric, no_ck numeric) language sql stable as $$
    select * from bcn_thop_dk_ps_ton_1(b_ngay_d, b_ngay_c, b_ma, b_ma_nt, b_so, b_cno) $$;
create or replace function bcn_thop_dk_ps_ton_tct(b_ngay_d int, b_ngay_c int, b_ma text, b_ma_nt text, b_so int, b_cno text)
returns table (stt int, ma text, ten text, no_dk numeric, ps_no numeric, ps_co numeric, no_ck numeric) language sql stable as $$
    select * from bcn_thop_dk_ps_ton_1(b_ngay_d, b_ngay_c, b_ma, b_ma_nt, b_so, b_cno, (select string_agg(ma_dvi, '/') from ht_ma_dvi)) $$;
create or replace function bc_cpn_cnkh_kh(b_ma text, b_ngay_d int, b_ngay_c int)
returns table (stt int, ma text, ten text, no_dk numeric, ps_no numeric, ps_co numeric, no_ck numeric) language sql stable as $$
    select * from bcn_thop_dk_ps_ton_1(b_ngay_d, b_ngay_c, b_ma, 'VND', 0, 'K') $$;

-- 7.2 Debt detail of one object: its bills with paid and owing, then the payments on account (tien_ung).
create or replace function cpn_bp_cn_lke(b_ma text, b_ngay_d int, b_ngay_c int) returns setof refcursor language plpgsql as $$
declare c1 refcursor; c2 refcursor;
begin
    open c1 for select (row_number() over (order by b.ngay_ht, b.so_hieu))::int stt, b.ngay_ht::text ngay_ht, b.so_hieu, b.ma_kh, b.tinh,
        b.kluong, b.tong phi, b.ttoan, b.tong - b.ttoan ton
        from bc_bp(b_ngay_d, b_ngay_c) b
        where case left(b_ma, 1) when 'C' then b.nv_gn else b.ma_kh end = substr(b_ma, 2);
    return next c1;
    open c2 for select coalesce(sum(tien), 0) tien_ung from cpn_tt
        where ma_dvi = qf_dvi() and ma_kh = substr(b_ma, 2) and so_id_bp = 0 and pt_tt <> 'N' and ngay_ht between b_ngay_d and b_ngay_c;
    return next c2;
end $$;
-- 7.7 Debt by entry date: per customer ('' = all) and day; b_cno 'C' = only days still owing.
create or replace function cpn_bp_cn_th_lke(b_ma_kh text, b_ngay_d int, b_ngay_c int, b_cno text)
returns table (stt int, ngay_ht text, ma_kh text, ten_kh text, so_bill int, kluong numeric, dthu numeric, ttoan numeric, ton numeric)
language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.ma_kh))::int, b.ngay_ht::text, b.ma_kh, max(b.ten_kh), count(*)::int, sum(b.kluong),
        sum(b.tong), sum(b.ttoan), sum(b.tong - b.ttoan)
    from bc_bp(b_ngay_d, b_ngay_c) b where coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh
    group by b.ngay_ht, b.ma_kh having coalesce(b_cno, 'K') <> 'C' or sum(b.tong - b.ttoan) > 0 $$;

-- 7.4-7.6 Payments: per bill, by day and by month, split by who owes (delivery staff on cash bills, the branch, the customer on account).
create or replace function cpn_bc_dt_tt_ngay_ct(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text)
returns table (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, nv_gn text, tong numeric, cc_ppnl_vat numeric, pp_vat numeric,
    giao_nhan numeric, gn_tt numeric, gn_ton numeric, chi_nhanh numeric, cn_tt numeric, cn_ton numeric, khcn numeric, kh_tt numeric,
    kh_ton numeric, gn_cl numeric, cn_cl numeric)
language sql stable as $$
    select 0, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.ten_kh, b.nv_gn, b.tong, b.tong - b.vat, b.vat,
        g.gn, case when g.gn > 0 then b.ttoan else 0 end, case when g.gn > 0 then b.tong - b.ttoan else 0 end,
        g.cn, case when g.cn > 0 then b.ttoan else 0 end, case when g.cn > 0 then b.tong - b.ttoan else 0 end,
        g.kh, case when g.kh > 0 then b.ttoan else 0 end, case when g.kh > 0 then b.tong - b.ttoan else 0 end, 0::numeric, 0::numeric
    from bc_bp(b_ngay_d, b_ngay_c) b,
        lateral (select case when b.ma_kh = '' and b.nv_gn <> '' then b.tong else 0 end gn,
                        case when b.ma_kh = '' and b.nv_gn = '' then b.tong else 0 end cn,
                        case when b.ma_kh <> '' then b.tong else 0 end kh) g
    where (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh) and (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh))
      and (coalesce(b_dvu, '') in ('', '-1') or b.dvu = b_dvu) and (coalesce(b_loai_bp, '') = '' or b.loai_bp = b_loai_bp)
    order by b.ngay_ht, b.so_hieu $$;
create or replace function cpn_bc_dt_tt_ngay_th(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text)
returns table (stt int, ngay_ht text, tong numeric, cc_ppnl_vat numeric, pp_vat numeric, giao_nhan numeric, gn_tt numeric, gn_ton numeric,
    chi_nhanh numeric, cn_tt numeric, cn_ton numeric, khcn numeric, kh_tt numeric, kh_ton numeric, gn_cl numeric, cn_cl numeric)
language sql stable as $$
    select 0, t.ngay_ht, sum(t.tong), sum(t.cc_ppnl_vat), sum(t.pp_vat), sum(t.giao_nhan), sum(t.gn_tt), sum(t.gn_ton), sum(t.chi_nhanh),
        sum(t.cn_tt), sum(t.cn_ton), sum(t.khcn), sum(t.kh_tt), sum(t.kh_ton), sum(t.gn_cl), sum(t.cn_cl)
    from cpn_bc_dt_tt_ngay_ct(b_ngay_d, b_ngay_c, b_ma_kh, b_tinh, b_gio, b_dvu, b_loai_bp, b_giao_hang) t group by t.ngay_ht order by 2 $$;
create or replace function cpn_bc_dt_tt_thang_th(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_giao_hang text)
returns table (stt int, ngay_ht int, tong numeric, cc_ppnl_vat numeric, pp_vat numeric, giao_nhan numeric, gn_tt numeric, gn_ton numeric,
    chi_nhanh numeric, cn_tt numeric, cn_ton numeric, khcn numeric, kh_tt numeric, kh_ton numeric, gn_cl numeric, cn_cl numeric)
language sql stable as $$
    select 0, left(t.ngay_ht, 6)::int, sum(t.tong), sum(t.cc_ppnl_vat), sum(t.pp_vat), sum(t.giao_nhan), sum(t.gn_tt), sum(t.gn_ton),
        sum(t.chi_nhanh), sum(t.cn_tt), sum(t.cn_ton), sum(t.khcn), sum(t.kh_tt), sum(t.kh_ton), sum(t.gn_cl), sum(t.cn_cl)
    from cpn_bc_dt_tt_ngay_th(b_ngay_d, b_ngay_c, b_ma_kh, b_tinh, b_gio, b_dvu, b_loai_bp, b_giao_hang) t group by 2 order by 2 $$;

-- 6. Delivery progress: status '2' out for delivery, '3' delivered, '4' returned ('0' or '' = all); so_ngay = days to deliver.
do $$ begin
    create type bc_tdo_phat as (stt int, so_hieu text, ngay_ht text, ma_kh text, ten_kh text, ma_dtac text, tinh text, nguoi_nhan text,
        dchi_nhan text, trang_thai text, ngay_phat int, nguoi_ky text, so_ngay int);
exception when duplicate_object then null; end $$;
create or replace function bc_tdo_phat(b_ngay_d int, b_ngay_c int, b_ttrang text) returns setof bc_tdo_phat language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.so_hieu, b.ngay_ht::text, b.ma_kh, b.ten_kh, b.ma_dtac, b.tinh,
        b.nguoi_nhan, b.dchi_nhan, case b.ttrang when '3' then 'Phát thành công' when '4' then 'Chuyển hoàn' else 'Đang đi phát' end,
        b.ngay_phat, b.nguoi_ky,
        case when b.ngay_phat > 0 then to_date(b.ngay_phat::text, 'YYYYMMDD') - to_date(b.ngay_ht::text, 'YYYYMMDD') end
    from bc_bp(b_ngay_d, b_ngay_c) b where coalesce(b_ttrang, '0') in ('', '0') or b.ttrang = b_ttrang $$;
create or replace function cpn_bc_tinh_tdo_phat(b_ngay_d int, b_ngay_c int, b_tinh text, b_ttrang text) returns setof bc_tdo_phat
language sql stable as $$ select * from bc_tdo_phat(b_ngay_d, b_ngay_c, b_ttrang) where coalesce(b_tinh, '') = '' or bc_tinh(tinh, b_tinh) $$;
create or replace function cpn_bc_kh_tdo_phat_1(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_ttrang text, b_kvuc text) returns setof bc_tdo_phat
language sql stable as $$ select * from bc_tdo_phat(b_ngay_d, b_ngay_c, b_ttrang) where coalesce(b_ma_kh, '') = '' or ma_kh = b_ma_kh $$;
create or replace function cpn_bc_dtac_tdo_phat(b_ngay_d int, b_ngay_c int, b_ma_dtac text, b_ttrang text) returns setof bc_tdo_phat
language sql stable as $$ select * from bc_tdo_phat(b_ngay_d, b_ngay_c, b_ttrang) where ma_dtac <> '' and (coalesce(b_ma_dtac, '') = '' or ma_dtac = b_ma_dtac) $$;
-- Their summaries by province, customer and partner: bills, delivered, out, returned, share delivered (%).
create or replace function bc_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_theo text, b_ma text)
returns table (stt int, ma text, ten text, tong bigint, da_phat bigint, dang_phat bigint, hoan bigint, ty_le numeric)
language sql stable as $$
    with t as (select case b_theo when 'T' then p.tinh when 'K' then p.ma_kh else p.ma_dtac end ma,
                      case b_theo when 'T' then coalesce(n.ten, p.tinh) when 'K' then p.ten_kh else coalesce(d.ten, p.ma_dtac) end ten, p.trang_thai
               from bc_tdo_phat(b_ngay_d, b_ngay_c, '0') p left join bp_ma_tinh n on n.ma_tinh = p.tinh
               left join bp_ma_dtac d on d.ma_dvi = qf_dvi() and d.ma = p.ma_dtac)
    select (row_number() over (order by ma))::int, ma, max(ten), count(*), count(*) filter (where trang_thai = 'Phát thành công'),
        count(*) filter (where trang_thai = 'Đang đi phát'), count(*) filter (where trang_thai = 'Chuyển hoàn'),
        round(100.0 * count(*) filter (where trang_thai = 'Phát thành công') / count(*), 2)
    from t where ma <> '' and (coalesce(b_ma, '') = '' or ma = b_ma) group by ma $$;
create or replace function cpn_bc_tinh_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_tinh text)
returns table (stt int, ma text, ten text, tong bigint, da_phat bigint, dang_phat bigint, hoan bigint, ty_le numeric)
language sql stable as $$ select * from bc_tdo_phat_th(b_ngay_d, b_ngay_c, 'T', b_tinh) $$;
create or replace function cpn_bc_kh_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_ma_kh text)
returns table (stt int, ma text, ten text, tong bigint, da_phat bigint, dang_phat bigint, hoan bigint, ty_le numeric)
language sql stable as $$ select * from bc_tdo_phat_th(b_ngay_d, b_ngay_c, 'K', b_ma_kh) $$;
create or replace function cpn_bc_dtac_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_ma_dtac text)
returns table (stt int, ma text, ten text, tong bigint, da_phat bigint, dang_phat bigint, hoan bigint, ty_le numeric)
language sql stable as $$ select * from bc_tdo_phat_th(b_ngay_d, b_ngay_c, 'D', b_ma_dtac) $$;

-- 9. COD: the bills with an amount to collect for a customer ('' = all), with what was paid.
create or replace function cpn_bc_cod_ct(b_ngay_d int, b_ngay_c int, b_ma_kh text)
returns table (stt text, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, nguoi_nhan text, tinh text, cod numeric, tong numeric,
    trang_thai text, ngay_phat int)
language sql stable as $$
    select '', b.ngay_ht::text, b.so_hieu, b.ma_kh, b.ten_kh, b.nguoi_nhan, b.tinh, b.cod, b.tong, b.ttrang, b.ngay_phat
    from bc_bp(b_ngay_d, b_ngay_c) b where b.cod > 0 and (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh) order by b.ngay_ht, b.so_hieu $$;

-- BC 37: the mail bags handed over on a day (outgoing statements), to a unit or partner ('' = all); saving writes bag numbers and notes back.
create or replace function cpn_bc_theo_doi_chuyen_thu_giao(b_ngay int, b_ma text)
returns table (stt int, tinh text, ten_dvi text, ngay_ht text, chuyen_thu text, tui_so text, kluong numeric, tui_f text, ghi_chu text)
language sql stable as $$
    select (row_number() over (order by u.so_hieu))::int, u.noi_den, coalesce(d.ten, k.ten, u.ma_dtac), u.ngay_ht::text, u.so_hieu, u.tui_so,
        coalesce(nullif(u.kluong_bke, 0), (select sum(b.kluong) from cpn_ctu_ct c join bp b on b.so_id = c.so_id where c.so_id_ctu = u.so_id_ctu), 0),
        u.knoi, u.ghi_chu
    from cpn_ctu u left join ht_ma_dvi d on d.ma_dvi = u.ma_dtac left join bp_ma_dtac k on k.ma_dvi = u.ma_dvi and k.ma = u.ma_dtac
    where u.ma_dvi = qf_dvi() and u.loai = 'DI' and u.ngay_ht = b_ngay and (coalesce(b_ma, '') = '' or u.ma_dtac = b_ma) $$;
create or replace function cpn_bp_theo_doi_chuyen_thu_giao(b_ngay int, b_ma text)
returns table (stt int, tinh text, ten_dvi text, ngay_ht text, chuyen_thu text, tui_so text, kluong numeric, tui_f text, ghi_chu text)
language sql stable as $$ select * from cpn_bc_theo_doi_chuyen_thu_giao(b_ngay, b_ma) $$;
create or replace function cpn_bp_update_theo_doi_chuyen_thu_giao(b_xml text) returns table (kq text) language sql as $$
    with x as (select * from xmltable('/chuyenthu/sochuyen' passing xmlparse(document b_xml)
                   columns chuyen_thu text path 'chuyen_thu', tui_so text path 'tui_so', tui_f text path 'tui_f', ghi_chu text path 'ghi_chu')),
         u as (update cpn_ctu c set tui_so = coalesce(x.tui_so, ''), knoi = coalesce(x.tui_f, ''), ghi_chu = coalesce(x.ghi_chu, '')
               from x where c.ma_dvi = qf_dvi() and c.loai = 'DI' and c.so_hieu = x.chuyen_thu returning 1)
    select '1' from (select count(*) from u) n $$;

-- BC 28 (a day), BC 29 (a month, received), BC 29 gửi (a month, sent), BC 30 (a month, by destination): the statements of the period.
create or replace function cpn_bc28(b_ngay_d int, b_ngay_c int, b_loai text)
returns table (stt int, ngay_ht text, so_hieu text, noi_den text, ma_dtac text, ten text, tui_so text, so_bill bigint, kluong numeric, ghi_chu text)
language sql stable as $$
    select (row_number() over (order by u.ngay_ht, u.so_hieu))::int, u.ngay_ht::text, u.so_hieu, u.noi_den, u.ma_dtac,
        coalesce(d.ten, k.ten, ''), u.tui_so, count(c.so_id), coalesce(nullif(u.kluong_bke, 0), sum(b.kluong), 0), u.ghi_chu
    from cpn_ctu u left join cpn_ctu_ct c on c.so_id_ctu = u.so_id_ctu left join bp b on b.so_id = c.so_id
    left join ht_ma_dvi d on d.ma_dvi = u.ma_dtac left join bp_ma_dtac k on k.ma_dvi = u.ma_dvi and k.ma = u.ma_dtac
    where u.ma_dvi = qf_dvi() and u.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_loai, '') = '' or u.loai = b_loai)
    group by u.so_id_ctu, d.ten, k.ten $$;
create or replace function cpn_bc30(b_ngay_d int, b_ngay_c int)
returns table (stt int, noi_den text, so_bke bigint, so_bill bigint, kluong numeric)
language sql stable as $$
    select (row_number() over (order by noi_den))::int, noi_den, count(*), sum(so_bill), sum(kluong)
    from cpn_bc28(b_ngay_d, b_ngay_c, 'DI') group by noi_den $$;

-- 10. Costs: the cost vouchers and the partner charges of a period, one by one and by group.
create or replace function cpn_bc_chi_phi_ct(b_ngay_d int, b_ngay_c int)
returns table (stt int, ngay_ht text, so_ct text, nhom text, ma_dtac text, noi_dung text, tien numeric, vat numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by ngay_ht, so_ct))::int, ngay_ht::text, so_ct, nhom, ma_dtac, noi_dung, tien, vat, tien + vat from (
        select ngay_ht, so_ct, nhom, ma_dtac, noi_dung, tien, vat from cpn_cp where ma_dvi = qf_dvi() and ngay_ht between b_ngay_d and b_ngay_c
        union all select u.ngay_ht, u.so_hieu, 'DTAC', u.ma_dtac, 'Cước đối tác', sum(c.tong - c.vat), sum(c.vat)
        from cpn_ctu u join cpn_ctu_ct c on c.so_id_ctu = u.so_id_ctu
        where u.ma_dvi = qf_dvi() and u.loai = 'DI' and u.ma_dtac <> '' and u.ngay_ht between b_ngay_d and b_ngay_c
        group by u.so_id_ctu) c $$;
create or replace function cpn_bc_chi_phi_th(b_ngay_d int, b_ngay_c int)
returns table (stt int, nhom text, so_ct bigint, tien numeric, vat numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by nhom))::int, nhom, count(*), sum(tien), sum(vat), sum(tong)
    from cpn_bc_chi_phi_ct(b_ngay_d, b_ngay_c) group by nhom $$;

-- Bill numbers issued to customers (ac_cp) and how many of them were used by bills: for all customers or one by one,
-- and the unused ones by days since issue.
create or replace function cpn_bc_hd_qtoan(b_ngay_d int, b_ngay_c int, b_theo_kh text)
returns table (stt int, ma_kh text, ten_kh text, so_cap bigint, da_dung bigint, con bigint)
language sql stable as $$
    with a as (select case when b_theo_kh = 'C' then a.ma_kh else '' end ma_kh, a.den_so - a.tu_so + 1 so_cap,
                      (select count(*) from bp b where b.ma_dvi = a.ma_dvi and left(b.so_hieu, length(a.tien_to)) = a.tien_to
                          and substr(b.so_hieu, length(a.tien_to) + 1) ~ '^[0-9]{1,18}$'
                          and substr(b.so_hieu, length(a.tien_to) + 1)::bigint between a.tu_so and a.den_so) da_dung
               from ac_cp a where a.ma_dvi = qf_dvi() and a.ngay_ht between b_ngay_d and b_ngay_c)
    select (row_number() over (order by a.ma_kh))::int, a.ma_kh, coalesce(max(k.ten), ''), sum(so_cap)::bigint, sum(da_dung)::bigint,
        sum(so_cap - da_dung)::bigint
    from a left join bp_ma_kh k on k.ma_dvi = qf_dvi() and k.ma = a.ma_kh group by a.ma_kh $$;
create or replace function cpn_bc_hd_ton(b_ngay_d int, b_ngay_c int, b_chi_tiet text)
returns table (stt int, ma_kh text, so_bill text, ngay_cap text, so_ngay_ton int, so_luong bigint)
language sql stable as $$
    with s as (select a.ma_kh, a.tien_to || n so_bill, a.ngay_ht, to_date(b_ngay_c::text, 'YYYYMMDD') - to_date(a.ngay_ht::text, 'YYYYMMDD') ton
               from ac_cp a, generate_series(a.tu_so, a.den_so) n
               where a.ma_dvi = qf_dvi() and a.ngay_ht between b_ngay_d and b_ngay_c
                 and not exists (select 1 from bp b where b.ma_dvi = a.ma_dvi and b.so_hieu = a.tien_to || n))
    select (row_number() over (order by 1))::int, * from (
        select ma_kh, so_bill, ngay_ht::text, ton, 1::bigint from s where b_chi_tiet = 'C'
        union all select ma_kh, '', '', ton, count(*) from s where b_chi_tiet <> 'C' group by ma_kh, ton) r $$;
