-- The other report viewers (xem_bao_bke: 7.Bản kê; xem_bao_cao_khai_thac: 5.Báo cáo > 12 and 15; xem_bao_cao_queen for unit 370):
-- the functions only they call. Bills and their money come from bc_bp (db/10_bao_cao.sql). An outgoing manifest is a statement of
-- cpn_ctu with loai 'DI' to a partner (ma_dtac); an incoming one, received by the unit, has loai 'DEN' and the sender in ma_dtac.
-- Delivery state filter tt_phat: '' or '0' all, '1' delivered (ngay_phat > 0), '2' not delivered.

create or replace function kt_phat(b_ngay_phat int, b_tt text) returns boolean language sql immutable as $$
    select coalesce(b_tt, '') in ('', '0') or (b_tt = '1') = (coalesce(b_ngay_phat, 0) > 0) $$;

-- The bills on the unit's manifests of a kind ('DI' outgoing, 'DEN' incoming) dated in the period, with the latest manifest of each.
create or replace function kt_ctu(b_loai text, b_ngay_d int, b_ngay_c int) returns table (so_id bigint, so_id_ctu bigint, ngay_kt int,
    gio_kt text, ma_dtac text, nsd text, tui_so text, ngay_dk_den int, ghi_chu text)
language sql stable as $$
    select distinct on (l.so_id) l.so_id, u.so_id_ctu, u.ngay_ht, u.gio, u.ma_dtac, u.nsd, u.tui_so, u.ngay_dk_den, l.ghi_chu
    from cpn_ctu u join cpn_ctu_ct l on l.so_id_ctu = u.so_id_ctu
    where u.ma_dvi = qf_dvi() and u.loai = b_loai and u.ngay_ht between b_ngay_d and b_ngay_c
    order by l.so_id, u.so_id_ctu desc $$;

-- Names: a province by its code or postal code.
create or replace function cpn_ma_tinh_ten(b_ma text) returns table (ten text) language sql stable as $$
    select ten from bp_ma_tinh where b_ma <> '' and (ma_tinh = b_ma or ma_bchinh = b_ma) limit 1 $$;

-- 7.1 Province statement: the unit's bills to a province (code or postal code, '' = all) of the period, of one bag when b_tui_so > 0,
-- of one kind when b_loai_bp is given. The hour and service lists (unit 370's layout) name trips and areas no bill records.
create or replace function cpn_bk_tinh(b_tinh text, b_ngay_d int, b_ngay_c int, b_tui_so int, b_gio text, b_dvu text, b_loai_bp text)
returns table (so_hieu text, ma_kh text, kluong numeric, ghi_chu text, tinh text, so_kien int, kluong_qd numeric)
language sql stable as $$
    select b.so_hieu, b.ma_kh, b.kluong, b.ghi_chu, b.tinh, b.so_kien, b.kluong_qd from bc_bp(b_ngay_d, b_ngay_c) b
    where (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh)) and (coalesce(b_loai_bp, '') = '' or b.loai_bp = b_loai_bp)
      and (coalesce(b_tui_so, 0) = 0 or exists (select 1 from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu
          where l.so_id = b.so_id and u.loai = 'DI' and u.tui_so = b_tui_so::text))
    order by b.so_hieu $$;
create or replace function cpn_tinh_cthu_ngay_tui_1(b_tinh text, b_ngay int, b_tui_so int, b_gio text, b_dvu text, b_loai_bp text)
returns table (so_hieu text, ma_kh text, kluong numeric, ghi_chu text, tinh text, so_kien int, kluong_qd numeric)
language sql stable as $$
    select * from cpn_bk_tinh(b_tinh, b_ngay, b_ngay, b_tui_so, b_gio, b_dvu, b_loai_bp) $$;
-- 7.6.1 Output by province.
create or replace function cpn_bk_tinh_th(b_ngay_d int, b_ngay_c int)
returns table (stt int, tinh text, ten_tinh text, so_bill int, so_kien bigint, kluong numeric, tong numeric)
language sql stable as $$
    select (row_number() over (order by b.tinh))::int, b.tinh, max(coalesce(t.ten, '')), count(*)::int, sum(b.so_kien), sum(b.kluong), sum(b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b left join bp_ma_tinh t on t.ma_tinh = b.tinh group by b.tinh $$;

-- 7.2 Customer statement: a customer's bills of the period.
create or replace function cpn_kh_bp_ngay(b_ma_kh text, b_ngay_d int, b_ngay_c int)
returns table (so_hieu text, kluong numeric, tinh text) language sql stable as $$
    select b.so_hieu, b.kluong, b.tinh from bc_bp(b_ngay_d, b_ngay_c) b where b.ma_kh = b_ma_kh order by b.so_hieu $$;

-- 7.3 Partner statement: the bills on the outgoing manifests to a partner ('' = all) of the period (dates as yyyymmdd text), of one
-- bag (b_so_tui > 0), one courier, or the manifest numbered b_so_bke_cu ('0' = any); then the partner.
create or replace function cpn_dtac_bk_ct_1(b_ma_dtac text, b_ngay_d text, b_ngay_c text, b_so_tui int, b_ma_nv text, b_kvuc text,
    b_dvu text, b_so_bke_cu text, b_ma_kh_tao text) returns setof refcursor language plpgsql as $$
declare c1 refcursor; c2 refcursor;
begin
    create temp table if not exists kt_dtac_bk on commit drop as select * from cpn_ctu limit 0;
    delete from kt_dtac_bk;
    insert into kt_dtac_bk select * from cpn_ctu u where u.ma_dvi = qf_dvi() and u.loai = 'DI'
        and (coalesce(b_ma_dtac, '') = '' or u.ma_dtac = b_ma_dtac) and (coalesce(b_so_tui, 0) = 0 or u.tui_so = b_so_tui::text)
        and (coalesce(b_ma_nv, '') = '' or u.ma_nvgn = b_ma_nv)
        and (case when coalesce(b_so_bke_cu, '0') not in ('', '0') then u.so_hieu = b_so_bke_cu
             else u.ngay_ht between b_ngay_d::int and b_ngay_c::int end);
    open c1 for select (row_number() over (order by b.so_hieu))::int stt, b.so_hieu, b.ma_kh, coalesce(nullif(l.kluong_phat, 0), b.kluong) kluong,
            b.tinh, coalesce(nullif(l.ghi_chu, ''), b.ghi_chu) ghi_chu, b.bill_dtac, b.dchi_nhan dchi, b.dvu, b.loai_bp, qf_ngay(b.ngay_ht) ngay_ht,
            b.ten_kh, qf_ngay(b.ngay_phat) ngay_phat, ''::text gio_phat, u.ma_dtac dtac, greatest(b.cod, b.tien_cod) cod, b.nguoi_nhan,
            greatest(b.cod, b.tien_cod) ttdn, b.phong, b.dthoai_gui dt_gui, b.dchi_gui dchi_kh, u.so_hieu so_bke, u.ma_nvgn nvgn,
            b.so_kien, b.nd mo_ta, b.nguoi_nhan ten_nnhan, b.dthoai_nhan dt_nnhan
        from kt_dtac_bk u join cpn_ctu_ct l on l.so_id_ctu = u.so_id_ctu join bp b on b.so_id = l.so_id;
    return next c1;
    open c2 for select coalesce(min(ma_dtac), '') ma_dtac from kt_dtac_bk;
    return next c2;
end $$;

-- 7.4 Bills with a note, of the period.
create or replace function cpn_ghi_chu_ct(b_ngay_d int, b_ngay_c int)
returns table (ngay_ht text, so_hieu text, kluong numeric, dthu numeric, ghi_chu text) language sql stable as $$
    select qf_ngay(b.ngay_ht), b.so_hieu, b.kluong, b.tong, b.ghi_chu from bc_bp(b_ngay_d, b_ngay_c) b
    where trim(b.ghi_chu) <> '' order by b.ngay_ht, b.so_hieu $$;

-- 7.5 Re-cut statement: the bills a partner weighed again (its manifest line holds another weight): as entered (goc), the
-- difference (cl) and as weighed (moi); for a customer and a province when given.
create or replace function cpn_bc_dt_cl_ct(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_tinh text, b_gio text, b_dvu text,
    b_loai_bp text, b_cach_tinh text)
returns table (stt int, ngay_ht text, so_hieu text, ma_kh text, tinh text, ma_dtac text, so_kien_goc int, kluong_goc numeric, dt_goc numeric,
    so_kien_cl int, kluong_cl numeric, dt_cl numeric, so_kien_moi int, kluong_moi numeric, dt_moi numeric)
language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.tinh, u.ma_dtac,
        b.so_kien, b.kluong, b.tong, 0, l.kluong_phat - b.kluong, coalesce(nullif(l.tong, 0), b.tong) - b.tong,
        b.so_kien, l.kluong_phat, coalesce(nullif(l.tong, 0), b.tong)
    from bc_bp(b_ngay_d, b_ngay_c) b join cpn_ctu_ct l on l.so_id = b.so_id join cpn_ctu u on u.so_id_ctu = l.so_id_ctu and u.loai = 'DI'
    where l.kluong_phat > 0 and l.kluong_phat <> b.kluong
      and (coalesce(b_ma_kh, '') = '' or b.ma_kh = b_ma_kh) and (coalesce(b_tinh, '') = '' or bc_tinh(b.tinh, b_tinh)) $$;

-- 12.1 Exploitation by day: bills received, sent on, still here, delivered and not yet delivered of those received.
create or replace function cpn_tke_sl_kthac_th(b_ngay_d int, b_ngay_c int)
returns table (stt int, ngay_ht text, dvi_den text, sl_den bigint, sl_di bigint, sl_ton bigint, sl_bao_phat bigint, sl_bao_phat_ton bigint)
language sql stable as $$
    with den as (select k.ngay_kt, k.so_id, b.ngay_phat from kt_ctu('DEN', b_ngay_d, b_ngay_c) k join bp b on b.so_id = k.so_id),
    di as (select ngay_kt, so_id from kt_ctu('DI', b_ngay_d, b_ngay_c)),
    ngay as (select ngay_kt from den union select ngay_kt from di)
    select (row_number() over (order by n.ngay_kt))::int, qf_ngay(n.ngay_kt), (select ten from ht_ma_dvi where ma_dvi = qf_dvi()),
        (select count(*) from den where den.ngay_kt = n.ngay_kt), (select count(*) from di where di.ngay_kt = n.ngay_kt),
        (select count(*) from den where den.ngay_kt = n.ngay_kt and den.ngay_phat = 0
            and not exists (select 1 from di where di.so_id = den.so_id)),
        (select count(*) from den where den.ngay_kt = n.ngay_kt and den.ngay_phat > 0),
        (select count(*) from den where den.ngay_kt = n.ngay_kt and den.ngay_phat = 0)
    from ngay n $$;

-- 12.2 / 12.4 Delivery progress of the bills sent out, by partner, or of those received, by sender: all, delivery entered, not
-- entered, the share entered, returned, express service, over 2 kg.
do $$ begin
    create type kt_tdo_th as (stt int, ten text, sl_tong bigint, sl_nhap bigint, sl_cnhap bigint, ty_le numeric, chuyen_hoan bigint,
        hoa_toc bigint, tren_2kg bigint, ma text);
exception when duplicate_object then null; end $$;
create or replace function kt_tdo_phat_th(b_loai text, b_ngay_d int, b_ngay_c int, b_ma text) returns setof kt_tdo_th
language sql stable as $$
    select (row_number() over (order by k.ma_dtac))::int,
        coalesce((select ten from bp_ma_dtac where ma_dvi = qf_dvi() and ma = k.ma_dtac),
                 (select ten from ht_ma_dvi where ma_dvi = k.ma_dtac), k.ma_dtac),
        count(*), count(*) filter (where b.ngay_phat > 0), count(*) filter (where b.ngay_phat = 0),
        round(100.0 * count(*) filter (where b.ngay_phat > 0) / count(*), 2), count(*) filter (where b.trang_thai = '4'),
        count(*) filter (where b.dvu = 'HT'), count(*) filter (where b.kluong > 2), k.ma_dtac
    from kt_ctu(b_loai, b_ngay_d, b_ngay_c) k join bp b on b.so_id = k.so_id
    where coalesce(b_ma, '') = '' or k.ma_dtac = b_ma group by k.ma_dtac $$;
create or replace function cpn_kthac_di_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_ma text) returns setof kt_tdo_th
language sql stable as $$ select * from kt_tdo_phat_th('DI', b_ngay_d, b_ngay_c, b_ma) $$;
create or replace function cpn_kthac_den_tdo_phat_th(b_ngay_d int, b_ngay_c int, b_ma text) returns setof kt_tdo_th
language sql stable as $$ select * from kt_tdo_phat_th('DEN', b_ngay_d, b_ngay_c, b_ma) $$;

-- The bill lists of 12.3-12.9: one row a bill with its latest outgoing manifest of the unit (di) and incoming one (den). b_theo picks
-- the bills: 'DI' sent out in the period, 'DEN' received in it, 'DD' received in it and sent on, 'H' the unit's returned bills
-- entered in it, 'BP' the bills of the units in b_dvi ('' = this one) entered in it; b_ma_dt the partner (sender for those received),
-- b_so_hieu one bill, b_pt_tt a payment method ('0' all).
do $$ begin
    create type kt_ct as (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, kluong numeric, so_kien int, tinh text, huyen text,
        quan_huyen text, phuong_xa text, vung_sau text, dchi text, dchi_ct text, nguoi_nhan text, ten_nnhan text, ten_nhan text,
        dien_thoai text, dthoai_nhan text, dt_gui text, bill_dtac text, ghi_chu text, ly_do text, ghi_chu_kt text, dvu text, loai_bp text,
        ten_bp text, phong text, cod numeric, dthu numeric, pt_tt text, trang_thai text, tt_phat text, ngay_nhan text, gio_nhan text,
        ngay_bphat text, gio_bphat text, tgian_phat int, bta_phat text, ngay_bta_xn text, dtac text, ten_dvi text, ten_bc text,
        ngay_kt_di text, gio_kt_di text, dvi_kt_di text, ngay_cn_kt_di text, gio_kt_di_cn text, ngay_kt_den text, gio_kt_den text,
        ngay_den text, gio_den text, gio_nh text, nsd_nhan text, ngay_nkho text, gio_nkho text, nsd_nkho text, ngay_dk_den text,
        ngay_dk_den_cn text, dntt text, tong_dchi text);
exception when duplicate_object then null; end $$;
create or replace function kt_bp_ct(b_theo text, b_ngay_d int, b_ngay_c int, b_ma_dt text, b_ma_kh text, b_tt text, b_dvi text default '',
    b_so_hieu text default '', b_pt_tt text default '0') returns setof kt_ct
language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.ngay_ht::text, b.so_hieu, b.ma_kh, b.ten_kh, b.kluong, b.so_kien,
        b.tinh, b.huyen, coalesce(h.ten, b.huyen), b.xa, coalesce(h.vung_sau, ''), b.dchi_nhan, b.dchi_nhan, b.nguoi_ky, b.nguoi_nhan,
        b.nguoi_nhan, b.dthoai_nhan, b.dthoai_nhan, b.dthoai_gui, b.bill_dtac, b.ghi_chu, b.ghi_chu, coalesce(den.ghi_chu, ''), b.dvu,
        b.loai_bp, coalesce(s.ten, b.loai_bp), b.phong, greatest(b.cod, b.tien_cod),
        coalesce(nullif(b.tong_tien, 0), b.cuoc_chinh + b.cuoc_dv + b.cuoc_bs + b.phu_phi - b.giamgia + b.vat), b.p_t, t.tt, t.tt,
        qf_ngay(b.ngay_phat), '', qf_ngay(b.ngay_phat), '',
        case when b.ngay_phat > 0 then to_date(b.ngay_phat::text, 'YYYYMMDD') - to_date(b.ngay_ht::text, 'YYYYMMDD') end, b.nv_gn,
        qf_ngay(b.ngay_phat), coalesce(di.ma_dtac, den.ma_dtac, ''), d.ten, d.ten, qf_ngay(di.ngay_ht), coalesce(di.gio, ''),
        coalesce(di.ma_dtac, ''), qf_ngay(di.ngay_ht), coalesce(di.gio, ''), qf_ngay(den.ngay_ht), coalesce(den.gio, ''),
        qf_ngay(den.ngay_ht), coalesce(den.gio, ''), coalesce(den.gio, ''), coalesce(den.nsd, ''), qf_ngay(den.ngay_ht),
        coalesce(den.gio, ''), coalesce(den.nsd, ''), qf_ngay(den.ngay_dk_den), qf_ngay(di.ngay_dk_den), '', count(*) over ()::text
    from bp b
    left join lateral (select u.ngay_ht, u.gio, u.ma_dtac, u.ngay_dk_den from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu
        where l.so_id = b.so_id and u.loai = 'DI' and u.ma_dvi = qf_dvi() order by u.so_id_ctu desc limit 1) di on true
    left join lateral (select u.ngay_ht, u.gio, u.ma_dtac, u.nsd, u.ngay_dk_den, l.ghi_chu from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu
        where l.so_id = b.so_id and u.loai = 'DEN' and u.ma_dvi = qf_dvi() order by u.so_id_ctu desc limit 1) den on true
    left join bp_ma_huyen h on h.ma_tinh = b.tinh and h.ma = b.huyen
    left join bp_ma_sp s on s.ma = b.loai_bp
    left join ht_ma_dvi d on d.ma_dvi = b.ma_dvi
    cross join lateral (select case when b.trang_thai = '4' then 'Hoàn' when b.ngay_phat > 0 then 'Đã phát' else 'Chưa phát' end tt) t
    where case b_theo
            when 'DI' then di.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_ma_dt, '') = '' or di.ma_dtac = b_ma_dt)
            when 'DEN' then den.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_ma_dt, '') = '' or den.ma_dtac = b_ma_dt)
            when 'DD' then den.ngay_ht between b_ngay_d and b_ngay_c and di.ngay_ht is not null
                and (coalesce(b_ma_dt, '') = '' or den.ma_dtac = b_ma_dt or di.ma_dtac = b_ma_dt)
            when 'H' then b.ma_dvi = qf_dvi() and b.ngay_ht between b_ngay_d and b_ngay_c and b.trang_thai = '4'
                and (coalesce(b_ma_dt, '') = '' or b.ma_dtac = b_ma_dt)
            else b.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_ma_dt, '') = '' or b.ma_dtac = b_ma_dt)
                and b.ma_dvi = any(qf_ds_dvi(b_dvi))
          end
      and (coalesce(b_ma_kh, '') in ('', '0') or b.ma_kh = b_ma_kh) and kt_phat(b.ngay_phat, b_tt)
      and (coalesce(b_so_hieu, '') = '' or b.so_hieu = b_so_hieu) and (coalesce(b_pt_tt, '0') in ('', '0') or b.p_t = b_pt_tt) $$;

-- 12.3 / 12.5 Bills sent out / received, one by one (the _530 variants take the whole-customer switch, which no data here holds).
create or replace function cpn_kthac_di_tdo_phat_ct_1(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_ma_kh text, b_tt text) returns setof kt_ct
language sql stable as $$ select * from kt_bp_ct('DI', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt) $$;
create or replace function cpn_kthac_di_tdo_phat_ct_530(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_ma_kh text, b_tt text, b_khtong text)
returns setof kt_ct language sql stable as $$ select * from kt_bp_ct('DI', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt) $$;
create or replace function cpn_kthac_den_tdo_phat_ct_1(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_ma_kh text, b_tt text) returns setof kt_ct
language sql stable as $$ select * from kt_bp_ct('DEN', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt) $$;
create or replace function cpn_kthac_den_tdo_phat_ct_530(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_ma_kh text, b_tt text, b_khtong text)
returns setof kt_ct language sql stable as $$ select * from kt_bp_ct('DEN', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt) $$;
-- 12.6 / 12.7 Bills received and sent on (b_kieu, branch 'C' or customer 'K', is not told apart here); 12.7 by delivery state
-- (the index of tt_phat: 0 all, 1 delivered, 2 not).
create or replace function cpn_kthac_den_di_tdo_phat_ct(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_kieu text) returns setof kt_ct
language sql stable as $$ select * from kt_bp_ct('DD', b_ngay_d, b_ngay_c, b_ma_dt, '', '0') $$;
create or replace function cpn_kthac_den_di_tdo_phat_ct_cn_1(b_ngay_d int, b_ngay_c int, b_ma_dt text, b_kieu text, b_tt text)
returns setof kt_ct language sql stable as $$ select * from kt_bp_ct('DD', b_ngay_d, b_ngay_c, b_ma_dt, '', b_tt) $$;
-- 12.8 Returned bills.
create or replace function cpn_bk_hoan_ct(b_ma_kh text, b_ma_dt text, b_ngay_d int, b_ngay_c int, b_tt text) returns setof kt_ct
language sql stable as $$ select * from kt_bp_ct('H', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, '0') $$;
-- 12.9 Delivery state of the bills of the units chosen.
create or replace function cpn_bp_tt_bill_dlay_xem_tran_1(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_ma_dt text, b_tt text, b_dvi text,
    b_so_hieu text, b_pt_tt text) returns setof kt_ct language sql stable as $$
    select * from kt_bp_ct('BP', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt, b_dvi, b_so_hieu, b_pt_tt) $$;
create or replace function cpn_bp_tt_bill_dlay_xem_530(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_ma_dt text, b_tt text, b_dvi text,
    b_so_hieu text, b_pt_tt text, b_khtong text) returns setof kt_ct language sql stable as $$
    select * from kt_bp_ct('BP', b_ngay_d, b_ngay_c, b_ma_dt, b_ma_kh, b_tt, b_dvi, b_so_hieu, b_pt_tt) $$;

-- 15. Complaints (cpn_knai, db/00_schema.sql) of the period, all or in one state (1 open, 2 settled), of one customer ('' or '0' all).
create or replace function cpn_knai_ct(b_ngay_d int, b_ngay_c int, b_tt int, b_loai text, b_ma_kh text)
returns table (stt int, ngay_ht text, so_hieu text, ma_kh text, ten_kh text, nguoi_kn text, noi_dung text, trang_thai text, ket_qua text,
    ngay_xl text, nsd text)
language sql stable as $$
    select (row_number() over (order by k.ngay_ht, k.so_id))::int, qf_ngay(k.ngay_ht), k.so_hieu, k.ma_kh,
        coalesce((select ten from bp_ma_kh where ma_dvi = k.ma_dvi and ma = k.ma_kh), ''), k.nguoi_kn, k.noi_dung,
        case when k.tt = 2 then 'Đã xử lý' else 'Chưa xử lý' end, k.ket_qua, qf_ngay(k.ngay_xl), k.nsd
    from cpn_knai k
    where k.ma_dvi = qf_dvi() and k.ngay_ht between b_ngay_d and b_ngay_c and (coalesce(b_tt, 0) = 0 or k.tt = b_tt)
      and (coalesce(b_ma_kh, '') in ('', '0') or k.ma_kh = b_ma_kh) $$;
