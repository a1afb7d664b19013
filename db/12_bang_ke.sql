-- Manifests (4.Khai thác > 3.Đóng bảng kê đi, 5.Bill chờ xử lý, 8.Đối soát YC KH): the functions of bke_di*, bke_kh_temp*.
-- An outgoing manifest is a statement of cpn_ctu with loai 'DI', to a partner (ma_dtac), its bills and their partner charges in
-- cpn_ctu_ct; a list of confirmed customer-entered bills is a statement with loai 'KH'. Statement ids read yyyymmdd + a 6-digit
-- number (so_hieu), the manifest number the forms print. Grids get dates as dd/MM/yyyy.

-- Lists: partners with their route group, couriers, connecting units, destination countries, a customer's addresses and courier.
create or replace function bp_ma_bcuoc_dt() returns table (ma text, ten text, loai text) language sql stable as $$
    select ma, ten, loai from bp_ma_dtac where ma_dvi = qf_dvi() order by ma $$;
create or replace function bp_ma_bcuoc_dt_moi() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_dtac where ma_dvi = qf_dvi() and loai = '0' order by ma $$;
create or replace function bp_ma_knoi() returns table (ma text, ten text) language sql stable as $$
    select ma_dvi, ten from ht_ma_dvi where ma_dvi <> qf_dvi() order by ma_dvi $$;
create or replace function cpn_nuoc_lke_kthac_di() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_nuoc order by ma $$;
create or replace function cpn_dchi_kh_lke(b_ma_kh text) returns table (ma text, ten text) language sql stable as $$
    select d, d from bp_ma_kh, unnest(array[dchi, dchi_hcm, dchi_dng]) d where ma_dvi = qf_dvi() and ma = b_ma_kh and d <> '' $$;
create or replace function cpn_giao_nhan_ma_kh(b_ma_kh text) returns table (dchi text, giaonhan text) language sql stable as $$
    select dchi, giaonhan from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma_kh $$;
-- 'C' when the partner has a price list (its charges then take VAT), else 'K'.
create or replace function cpn_bang_cuoc_hoi(b_ma_dtac text) returns table (co text) language sql stable as $$
    select case when exists (select 1 from bp_ma_dtac where ma_dvi = qf_dvi() and ma = b_ma_dtac and bang_cuoc <> '') then 'C' else 'K' end $$;

-- The partner's charge for a parcel: the tariff of the partner's price list (qf_cuoc, db/13_nhap_bill.sql).
create or replace function bke_cuoc_dtac(b_ma_dtac text, b_dvu text, b_tinh text, b_kluong numeric) returns numeric
language plpgsql stable as $$ begin return qf_cuoc('', b_ma_dtac, b_dvu, b_tinh, b_kluong); end $$;

-- A line of the manifest grid gr_lke.
do $$ begin
    create type bke_di_dong as (stt int, ma_dvi text, so_id bigint, ngay_ht text, so_hieu text, loai_bp text, ma_kh text,
        ten_kh text, kluong numeric, tinh text, huyen text, vung_sau text, cod bigint, kluong_phat numeric, xac_nhan text,
        loai_bp_phat text, dv_bs text, ma_nt text, cuoc_phat numeric, cuoc_bs numeric, ppnl numeric, vat numeric(18,4),
        tong numeric, bill_dtac text, dchi text, ghi_chu text, ten_nnhan text);
exception when duplicate_object then null; end $$;

-- Bills of the unit waiting to leave (on no outgoing manifest) with the partner's charge: those of a day up to b_ngay for the
-- partner (or no partner yet), or the one bill b_so_id.
create or replace function bke_di_bp(b_ma_dtac text, b_ngay int, b_so_id bigint) returns setof bke_di_dong language sql stable as $$
    select (row_number() over (order by b.ngay_ht, b.so_hieu))::int, b.ma_dvi, b.so_id, qf_ngay(b.ngay_ht), b.so_hieu, b.loai_bp,
        b.ma_kh, b.ten_kh, b.kluong, b.tinh, b.huyen, coalesce(h.vung_sau, ''), greatest(b.cod, b.tien_cod)::bigint, k.kl, '',
        b.dvu, '', b.ma_nt, k.cuoc, 0, 0, 0, k.cuoc, b.bill_dtac, b.dchi_nhan, b.ghi_chu, b.nguoi_nhan
    from bp b left join bp_ma_huyen h on h.ma_tinh = b.tinh and h.ma = b.huyen
        cross join lateral (select greatest(b.kluong, b.kluong_qd) kl,
                                   bke_cuoc_dtac(b_ma_dtac, b.dvu, b.tinh, greatest(b.kluong, b.kluong_qd)) cuoc) k
    where b.ma_dvi = qf_dvi()
      and (case when b_so_id > 0 then b.so_id = b_so_id else b.ngay_ht <= b_ngay and coalesce(b.ma_dtac, '') in ('', b_ma_dtac) end)
      and not exists (select 1 from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu where l.so_id = b.so_id and u.loai = 'DI') $$;

create or replace function cpn_bp_ton(b_ma_dtac text, b_ngay int) returns setof bke_di_dong language sql stable as $$
    select * from bke_di_bp(b_ma_dtac, b_ngay, 0) $$;
-- One bill typed in by its number: its line with the partner's charge, nothing when it already left.
create or replace function cpn_bill_di_cuoc_ct(b_so_id bigint, b_ma_dtac text, b_ky text, b_kluong numeric, b_tinh text,
    b_loai_bp text, b_dv_bs text) returns setof bke_di_dong language sql stable as $$
    select * from bke_di_bp(b_ma_dtac, 0, b_so_id) $$;
create or replace function cpn_bill_di_cuoc_ct_260(b_so_id bigint, b_ma_dtac text, b_ky text, b_kluong numeric, b_tinh text,
    b_loai_bp text, b_dv_bs text, b_tn int) returns setof bke_di_dong language sql stable as $$
    select * from bke_di_bp(b_ma_dtac, 0, b_so_id) $$;
-- The charge again for the weight, province and service the user edits on a line.
create or replace function cpn_bill_di_cuoc_phat_ct_xem(b_so_id text, b_ma_dtac text, b_ky text, b_kluong text, b_tinh text,
    b_loai_bp text, b_dv_bs text, b_huyen text)
returns table (cuoc_phat numeric, cuoc_bs numeric, ma_nt text, ppnl numeric, vat numeric(18,4), tong numeric) language sql stable as $$
    select k.cuoc, 0::numeric, coalesce((select ma_nt from bp where so_id = qf_so(b_so_id)), 'VND'), 0::numeric, 0::numeric, k.cuoc
    from (select bke_cuoc_dtac(b_ma_dtac, b_loai_bp, b_tinh, qf_so(b_kluong)) cuoc) k $$;
create or replace function cpn_bill_di_cuoc_ct_xem_260(b_so_id text, b_ma_dtac text, b_ky text, b_kluong text, b_tinh text,
    b_loai_bp text, b_dv_bs text, b_huyen text, b_tn int)
returns table (cuoc_phat numeric, cuoc_bs numeric, ma_nt text, ppnl numeric, vat numeric(18,4), tong numeric) language sql stable as $$
    select * from cpn_bill_di_cuoc_phat_ct_xem(b_so_id, b_ma_dtac, b_ky, b_kluong, b_tinh, b_loai_bp, b_dv_bs, b_huyen) $$;

-- A bill by its number, and the outgoing manifest it is on (0 when none).
create or replace function cpn_so_hieu_ctu(b_so_hieu text) returns table (so_id bigint, so_id_ctu bigint) language sql stable as $$
    select b.so_id, coalesce((select l.so_id_ctu from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu
                              where l.so_id = b.so_id and u.loai = 'DI' limit 1), 0)
    from bp b where b.ma_dvi = qf_dvi() and upper(b.so_hieu) = upper(b_so_hieu) order by b.so_id desc limit 1 $$;
create or replace function cpn_so_hieu_ctu_kt(b_so_hieu text) returns table (so_id bigint, so_id_ctu bigint) language sql stable as $$
    select * from cpn_so_hieu_ctu(b_so_hieu) $$;
-- The outgoing manifest a bill already left on; nhom is the partner's route group + 1, as loai_tp counts.
create or replace function cpn_bill_di_tim_1(b_so_id bigint, b_ma_dtac text, b_ky text, b_kluong numeric, b_tinh text,
    b_loai_bp text, b_dv_bs text, b_tn int default 0)
returns table (so_id_ctu bigint, ten_ctu text, ngay_ht text, ma_dtac text, nhom text, cod numeric, kluong numeric)
language sql stable as $$
    select u.so_id_ctu, u.ten_ctu, u.ngay_ht::text, u.ma_dtac, (coalesce(nullif(d.loai, ''), '0')::int + 1)::text, b.cod, b.kluong
    from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu join bp b on b.so_id = l.so_id
        left join bp_ma_dtac d on d.ma_dvi = u.ma_dvi and d.ma = u.ma_dtac
    where l.so_id = b_so_id and u.loai = 'DI' order by u.so_id_ctu desc limit 1 $$;
create or replace function cpn_bill_di_tim(b_so_id bigint, b_ma_dtac text, b_ky text, b_kluong numeric, b_tinh text,
    b_loai_bp text, b_dv_bs text, b_tn int default 0)
returns table (so_id_ctu bigint, ten_ctu text, ngay_ht text, ma_dtac text, nhom text, cod numeric, kluong numeric)
language sql stable as $$
    select * from cpn_bill_di_tim_1(b_so_id, b_ma_dtac, b_ky, b_kluong, b_tinh, b_loai_bp, b_dv_bs) $$;

-- Saves an outgoing manifest (b_so_id_ctu '0': a new one) with the lines of the grid, their charges as edited; a parcel not yet
-- in the system (so_id 0) becomes a bill of the unit. The bills take the partner and its bill number.
create or replace function cpn_kt_xn_bp_cuoc_di_100(b_xml text, b_ngay_ht int, b_ma_dtac text, b_so_id_ctu text, b_ten_ctu text,
    b_tui_so text, b_gio text, b_ngay_dk_den int, b_kluong_bke numeric, b_knoi text, b_phi_kn text) returns void
language plpgsql as $$
declare b_id bigint := qf_so(b_so_id_ctu); r record; b_so_id bigint;
begin
    if b_id = 0 then
        b_id := b_ngay_ht::bigint * 1000000 + nextval('ctu_so_id') % 1000000;
        insert into cpn_ctu (so_id_ctu, ma_dvi, loai, so_hieu, ngay_ht, nsd) values (b_id, qf_dvi(), 'DI', substr(b_id::text, 9, 6), b_ngay_ht, qf_nsd());
    end if;
    update cpn_ctu set ngay_ht = b_ngay_ht, ma_dtac = b_ma_dtac, ten_ctu = b_ten_ctu, tui_so = coalesce(b_tui_so, ''), gio = coalesce(b_gio, ''),
        ngay_dk_den = b_ngay_dk_den, kluong_bke = coalesce(b_kluong_bke, 0), knoi = coalesce(b_knoi, ''), phi_kn = qf_so(b_phi_kn)
    where so_id_ctu = b_id and ma_dvi = qf_dvi() and loai = 'DI';
    delete from cpn_ctu_ct where so_id_ctu = b_id;
    for r in select * from xmltable('//bp' passing xmlparse(document b_xml) columns so_id text, so_hieu text, ma_kh text, loai_bp text,
            kluong text, tinh text, huyen text, cod text, kluong_phat text, xac_nhan text, loai_bp_phat text, dv_bs text, ma_nt text,
            cuoc_phat text, cuoc_bs text, ppnl text, vat text, tong text, bill_dtac text, dchi text, ghi_chu text) loop
        b_so_id := qf_so(r.so_id);
        if b_so_id = 0 then
            insert into bp (ma_dvi, so_hieu, ngay_ht, nsd, ma_kh, loai_bp, dvu, kluong, tinh, huyen, cod, dchi_nhan, ghi_chu)
            values (qf_dvi(), upper(r.so_hieu), b_ngay_ht, qf_nsd(), coalesce(r.ma_kh, ''), coalesce(r.loai_bp, ''), coalesce(r.loai_bp_phat, ''),
                qf_so(r.kluong), coalesce(r.tinh, ''), coalesce(nullif(r.huyen, '0'), ''), qf_so(r.cod), coalesce(r.dchi, ''), coalesce(r.ghi_chu, ''))
            returning so_id into b_so_id;
        end if;
        insert into cpn_ctu_ct (so_id_ctu, so_id, cuoc_phat, cuoc_bs, ppnl, vat, tong, kluong_phat, ma_nt, loai_bp_phat, dv_bs,
            bill_dtac, dchi, xac_nhan, ghi_chu)
        values (b_id, b_so_id, qf_so(r.cuoc_phat), qf_so(r.cuoc_bs), qf_so(r.ppnl), qf_so(r.vat), qf_so(r.tong), qf_so(r.kluong_phat),
            coalesce(nullif(r.ma_nt, ''), 'VND'), coalesce(r.loai_bp_phat, ''), coalesce(r.dv_bs, ''), coalesce(r.bill_dtac, ''),
            coalesce(r.dchi, ''), coalesce(r.xac_nhan, ''), coalesce(r.ghi_chu, ''))
        on conflict do nothing;
        update bp set ma_dtac = b_ma_dtac, bill_dtac = coalesce(r.bill_dtac, '') where so_id = b_so_id;
    end loop;
end $$;
create or replace function cpn_kt_xn_bp_cuoc_di_2(b_xml text, b_ngay_ht int, b_ma_dtac text, b_so_id_ctu text, b_ten_ctu text,
    b_tui_so text, b_gio text, b_ngay_dk_den int, b_kluong_bke numeric, b_knoi text, b_phi_kn text) returns void language sql as $$
    select cpn_kt_xn_bp_cuoc_di_100(b_xml, b_ngay_ht, b_ma_dtac, b_so_id_ctu, b_ten_ctu, b_tui_so, b_gio, b_ngay_dk_den, b_kluong_bke,
        b_knoi, b_phi_kn) $$;
create or replace function cpn_kt_xn_bp_cuoc_di_1(b_xml text, b_ngay_ht int, b_ma_dtac text, b_so_id_ctu text, b_ten_ctu text,
    b_tui_so text, b_gio text, b_ngay_dk_den int, b_kluong_bke numeric) returns void language sql as $$
    select cpn_kt_xn_bp_cuoc_di_100(b_xml, b_ngay_ht, b_ma_dtac, b_so_id_ctu, b_ten_ctu, b_tui_so, b_gio, b_ngay_dk_den, b_kluong_bke, '', '0') $$;
create or replace function cpn_kt_xn_bp_cuoc_di_530(b_xml text, b_ngay_ht int, b_ma_dtac text, b_so_id_ctu text, b_ten_ctu text,
    b_tui_so text, b_gio text, b_ngay_dk_den int, b_kluong_bke numeric) returns void language sql as $$
    select cpn_kt_xn_bp_cuoc_di_1(b_xml, b_ngay_ht, b_ma_dtac, b_so_id_ctu, b_ten_ctu, b_tui_so, b_gio, b_ngay_dk_den, b_kluong_bke) $$;
create or replace function cpn_kt_xn_bp_cuoc_di_260(b_xml text, b_ngay_ht int, b_ma_dtac text, b_so_id_ctu text, b_ten_ctu text,
    b_tui_so text, b_gio text, b_ngay_dk_den int, b_kluong_bke numeric) returns void language sql as $$
    select cpn_kt_xn_bp_cuoc_di_1(b_xml, b_ngay_ht, b_ma_dtac, b_so_id_ctu, b_ten_ctu, b_tui_so, b_gio, b_ngay_dk_den, b_kluong_bke) $$;

-- Deletes an outgoing manifest; its bills wait again.
create or replace function cpn_xn_di_xoa_1(b_so_id_ctu text) returns void language sql as $$
    delete from cpn_ctu where so_id_ctu = qf_so(b_so_id_ctu) and ma_dvi = qf_dvi() and loai = 'DI' $$;

-- The unit's outgoing manifests of a day, all or those to partners of one route group (b_nhom = group + 1).
create or replace function cpn_bp_di_xn_lke_2_1(b_ky text, b_nhom text) returns table (so_id_ctu bigint, ten_ctu text, ngay_ht text,
    ma_dtac text, tui_so text, gio text, ngay_dk_den text, kluong_bke numeric, knoi text, phi_kn numeric, sluong int, xac_nhan text)
language sql stable as $$
    select u.so_id_ctu, u.ten_ctu, qf_ngay(u.ngay_ht), u.ma_dtac, u.tui_so, u.gio, qf_ngay(u.ngay_dk_den), u.kluong_bke, u.knoi, u.phi_kn,
        (select count(*) from cpn_ctu_ct l where l.so_id_ctu = u.so_id_ctu)::int, u.xac_nhan
    from cpn_ctu u left join bp_ma_dtac d on d.ma_dvi = u.ma_dvi and d.ma = u.ma_dtac
    where u.ma_dvi = qf_dvi() and u.loai = 'DI' and u.ngay_ht = qf_so(b_ky)
      and (coalesce(b_nhom, '0') = '0' or coalesce(nullif(d.loai, ''), '0')::int + 1 = qf_so(b_nhom))
    order by u.so_id_ctu $$;
-- A manifest's lines with their charges as saved.
create or replace function cpn_ctu_di_cuoc_phat_xn_ct(b_so_id_ctu text) returns setof bke_di_dong language sql stable as $$
    select (row_number() over (order by b.so_hieu))::int, b.ma_dvi, b.so_id, qf_ngay(b.ngay_ht), b.so_hieu, b.loai_bp, b.ma_kh, b.ten_kh,
        b.kluong, b.tinh, b.huyen, coalesce(h.vung_sau, ''), greatest(b.cod, b.tien_cod)::bigint, l.kluong_phat, l.xac_nhan,
        l.loai_bp_phat, l.dv_bs, l.ma_nt, l.cuoc_phat, l.cuoc_bs, l.ppnl, l.vat, l.tong, l.bill_dtac, l.dchi, l.ghi_chu, b.nguoi_nhan
    from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu join bp b on b.so_id = l.so_id
        left join bp_ma_huyen h on h.ma_tinh = b.tinh and h.ma = b.huyen
    where u.so_id_ctu = qf_so(b_so_id_ctu) and u.loai = 'DI' $$;

-- The partner manifest to print, by its number: its bills, then the manifest with the user who made it.
create or replace function cpn_dtac_bk_ct(b_ma_dtac text, b_ngay_d text, b_ngay_c text, b_tinh text, b_ma_kh text, b_loai text,
    b_tui_so text, b_so_bke text) returns setof refcursor language plpgsql as $$
declare c1 refcursor; c2 refcursor; b_id bigint;
begin
    select so_id_ctu into b_id from cpn_ctu where ma_dvi = qf_dvi() and loai = 'DI' and so_hieu = b_so_bke order by so_id_ctu desc limit 1;
    open c1 for select (row_number() over (order by b.so_hieu))::int stt, b.so_hieu, b.ma_kh, coalesce(nullif(l.kluong_phat, 0), b.kluong) kluong,
            b.tinh, l.ghi_chu, greatest(b.cod, b.tien_cod) cod, l.tong dthu, greatest(b.cod, b.tien_cod) ttdn, l.bill_dtac,
            coalesce(nullif(l.loai_bp_phat, ''), b.dvu) dvu, coalesce(nullif(l.dchi, ''), b.dchi_nhan) dchi, b.ten_kh,
            b.nguoi_nhan ten_nnhan, b.dthoai_nhan dt_nnhan, b.dthoai_gui, b.kluong_qd klqd, greatest(b.cod, b.tien_cod) tien_cod,
            greatest(b.cod, b.tien_cod) tien_thu, b.ppnl loai_thu, b.so_kien sokien, u.ten_ctu ten_bke, u.knoi, u.phi_kn phi_knoi,
            u.kluong_bke
        from cpn_ctu u join cpn_ctu_ct l on l.so_id_ctu = u.so_id_ctu join bp b on b.so_id = l.so_id where u.so_id_ctu = b_id;
    return next c1;
    open c2 for select coalesce(n.ten, u.nsd) ten_nsd, u.kluong_bke, u.ten_ctu from cpn_ctu u
        left join ht_ma_nsd n on n.ma_dvi = u.ma_dvi and n.nsd = u.nsd where u.so_id_ctu = b_id;
    return next c2;
end $$;
create or replace function cpn_dtac_bk_ct_210(b_ma_dtac text, b_ngay_d text, b_ngay_c text, b_tinh text, b_ma_kh text, b_loai text,
    b_tui_so text, b_so_bke text) returns setof refcursor language sql as $$
    select cpn_dtac_bk_ct(b_ma_dtac, b_ngay_d, b_ngay_c, b_tinh, b_ma_kh, b_loai, b_tui_so, b_so_bke) $$;
create or replace function cpn_dtac_bk_ct_211(b_ma_dtac text, b_ngay_d text, b_ngay_c text, b_tinh text, b_ma_kh text, b_loai text,
    b_tui_so text, b_so_bke text) returns setof refcursor language sql as $$
    select cpn_dtac_bk_ct(b_ma_dtac, b_ngay_d, b_ngay_c, b_tinh, b_ma_kh, b_loai, b_tui_so, b_so_bke) $$;


-- Customer-entered bills (bp_kh_temp) waiting for the unit, or those of one confirming list (statement 'KH').
do $$ begin
    create type bke_kh_dong as (stt int, ma_dvi text, so_id bigint, ngay_ht text, gio text, so_hieu text, loai_bp text, ten_kh text,
        kvuc text, kluong numeric, tien_cod numeric, ghi_chu text, ma_tke text, dchi_gui text, dthoai_gui text, xac_nhan text, so_kien int);
exception when duplicate_object then null; end $$;
create or replace function bke_kh_bp(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_kvuc text, b_so_hieu text, b_so_id_ctu bigint)
returns setof bke_kh_dong language sql stable as $$
    select (row_number() over (order by t.ngay_ht, t.gio, t.so_hieu))::int, t.ma_dvi, t.so_id, qf_ngay(t.ngay_ht), t.gio, t.so_hieu,
        t.loai_bp, coalesce(nullif(k.ten, ''), t.ma_kh), t.kvuc, t.kluong, t.tien_cod, t.ghi_chu, t.ma_tke, t.dchi_gui, t.dthoai_gui,
        case when l.so_id is null then '' else 'X' end, t.so_kien
    from bp_kh_temp t left join bp_ma_kh k on k.ma_dvi = t.ma_dvi and k.ma = t.ma_kh
        left join (cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu and u.loai = 'KH') on l.so_id = t.so_id
    where t.ma_dvi = qf_dvi() and coalesce(l.so_id_ctu, 0) = b_so_id_ctu
      and (b_so_id_ctu > 0 or (t.ngay_ht between b_ngay_d and b_ngay_c and coalesce(b_ma_kh, '') in ('', t.ma_kh)
           and coalesce(b_kvuc, '') in ('', t.kvuc) and coalesce(b_so_hieu, '') in ('', upper(t.so_hieu)))) $$;
create or replace function cpn_bp_kh_nh_temp_ton(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_kvuc text) returns setof bke_kh_dong
language sql stable as $$ select * from bke_kh_bp(b_ngay_d, b_ngay_c, b_ma_kh, b_kvuc, '', 0) $$;
create or replace function cpn_bp_kh_nh_temp_ton_141(b_ngay_d int, b_ngay_c int, b_ma_kh text, b_kvuc text) returns setof bke_kh_dong
language sql stable as $$ select * from bke_kh_bp(b_ngay_d, b_ngay_c, b_ma_kh, b_kvuc, '', 0) $$;
create or replace function cpn_so_hieu_kh(b_so_hieu text) returns setof bke_kh_dong language sql stable as $$
    select * from bke_kh_bp(0, 99991231, '', '', upper(b_so_hieu), 0) $$;
create or replace function cpn_so_hieu_kh_141(b_so_hieu text) returns setof bke_kh_dong language sql stable as $$
    select * from bke_kh_bp(0, 99991231, '', '', upper(b_so_hieu), 0) $$;
create or replace function cpn_kt_kh_temp_xn_ct(b_so_id_ctu text) returns setof bke_kh_dong language sql stable as $$
    select * from bke_kh_bp(0, 0, '', '', '', qf_so(b_so_id_ctu)::bigint) $$;
create or replace function cpn_kt_kh_temp_xn_ct_141(b_so_id_ctu text) returns setof bke_kh_dong language sql stable as $$
    select * from bke_kh_bp(0, 0, '', '', '', qf_so(b_so_id_ctu)::bigint) $$;

-- Confirms the grid's customer-entered bills in a list (b_so_id_ctu '0': a new one) for a courier: each becomes a bill of the unit.
create or replace function cpn_kt_xn_bp_kh(b_xml text, b_ngay_ht int, b_gio text, b_so_id_ctu text, b_ten_ctu text, b_ma_nvgn text,
    b_kvuc text) returns void language plpgsql as $$
declare b_id bigint := qf_so(b_so_id_ctu);
begin
    if b_id = 0 then
        b_id := b_ngay_ht::bigint * 1000000 + nextval('ctu_so_id') % 1000000;
        insert into cpn_ctu (so_id_ctu, ma_dvi, loai, so_hieu, ngay_ht, nsd) values (b_id, qf_dvi(), 'KH', substr(b_id::text, 9, 6), b_ngay_ht, qf_nsd());
    else
        perform cpn_xn_kthac_kh_bp(b_id);
    end if;
    update cpn_ctu set ngay_ht = b_ngay_ht, gio = coalesce(b_gio, ''), ten_ctu = b_ten_ctu, ma_nvgn = coalesce(b_ma_nvgn, '')
    where so_id_ctu = b_id and ma_dvi = qf_dvi() and loai = 'KH';
    -- The partner's orders of the grid (so_id 0, read from its API) become the unit's customer-entered bills first, once a number.
    insert into bp_kh_temp (ma_dvi, so_hieu, ngay_ht, gio, loai_bp, kvuc, kluong, tien_cod, ghi_chu, ma_tke, dchi_gui, dthoai_gui)
    select distinct on (x.so_hieu) qf_dvi(), x.so_hieu, b_ngay_ht, x.gio, x.loai_bp, x.kvuc, qf_so(x.kluong), qf_so(x.tien_cod),
        x.ghi_chu, x.ma_tke, x.dchi_gui, x.dthoai_gui
    from xmltable('//bp' passing xmlparse(document b_xml) columns so_id text, so_hieu text, gio text, loai_bp text, kvuc text,
        kluong text, tien_cod text, ghi_chu text, ma_tke text, dchi_gui text, dthoai_gui text) x
    where qf_so(x.so_id) = 0 and not exists (select 1 from bp_kh_temp t where t.ma_dvi = qf_dvi() and t.so_hieu = x.so_hieu);
    insert into cpn_ctu_ct (so_id_ctu, so_id, xac_nhan, ghi_chu)
    select b_id, t.so_id, 'X', t.ghi_chu from xmltable('//bp' passing xmlparse(document b_xml) columns so_id text, so_hieu text) x
        join bp_kh_temp t on t.ma_dvi = qf_dvi() and (t.so_id = qf_so(x.so_id) or qf_so(x.so_id) = 0 and t.so_hieu = x.so_hieu)
    on conflict do nothing;
    insert into bp (so_id, ma_dvi, so_hieu, ngay_ht, gio, nsd, ma_kh, ten_kh, dchi_gui, dthoai_gui, nguoi_nhan, dchi_nhan, dthoai_nhan,
        tinh, loai_bp, so_kien, kluong, cod, tien_cod, ghi_chu, nv_gn)
    select t.so_id, t.ma_dvi, t.so_hieu, b_ngay_ht, t.gio, qf_nsd(), t.ma_kh, coalesce(k.ten, ''), t.dchi_gui, t.dthoai_gui, t.nguoi_nhan,
        t.dchi_nhan, t.dthoai_nhan, t.tinh, t.loai_bp, t.so_kien, t.kluong, t.tien_cod, t.tien_cod, t.ghi_chu, coalesce(b_ma_nvgn, '')
    from cpn_ctu_ct l join bp_kh_temp t on t.so_id = l.so_id left join bp_ma_kh k on k.ma_dvi = t.ma_dvi and k.ma = t.ma_kh
    where l.so_id_ctu = b_id
    on conflict do nothing;
end $$;
-- Takes back the bills a list made (those not gone out on a manifest) and empties it.
create or replace function cpn_xn_kthac_kh_bp(b_so_id_ctu bigint) returns void language sql as $$
    delete from bp b using cpn_ctu_ct l where l.so_id_ctu = b_so_id_ctu and b.so_id = l.so_id
        and not exists (select 1 from cpn_ctu_ct d join cpn_ctu u on u.so_id_ctu = d.so_id_ctu where d.so_id = b.so_id and u.loai = 'DI');
    delete from cpn_ctu_ct where so_id_ctu = b_so_id_ctu $$;
create or replace function cpn_xn_kthac_kh_xoa(b_so_id_ctu text) returns void language sql as $$
    select cpn_xn_kthac_kh_bp(so_id_ctu) from cpn_ctu where so_id_ctu = qf_so(b_so_id_ctu) and ma_dvi = qf_dvi() and loai = 'KH';
    delete from cpn_ctu where so_id_ctu = qf_so(b_so_id_ctu) and ma_dvi = qf_dvi() and loai = 'KH' $$;
-- Deletes a customer-entered bill from the system.
create or replace function cpn_bp_kh_xoa(b_so_id text) returns void language sql as $$
    delete from cpn_ctu_ct l using cpn_ctu u where u.so_id_ctu = l.so_id_ctu and u.loai = 'KH' and l.so_id = qf_so(b_so_id);
    delete from bp_kh_temp where so_id = qf_so(b_so_id) and ma_dvi = qf_dvi() $$;
-- The unit's lists of a day.
create or replace function cpn_kh_tem_xn_lke(b_ky text) returns table (so_id_ctu bigint, ten_ctu text, ngay_ht text, ma_nvgn text,
    gio_nhap text, sluong int) language sql stable as $$
    select u.so_id_ctu, u.ten_ctu, qf_ngay(u.ngay_ht), u.ma_nvgn, u.gio, (select count(*) from cpn_ctu_ct l where l.so_id_ctu = u.so_id_ctu)::int
    from cpn_ctu u where u.ma_dvi = qf_dvi() and u.loai = 'KH' and u.ngay_ht = qf_so(b_ky) order by u.so_id_ctu $$;
-- A list to print: its bills with sender and receiver.
create or replace function cpn_kh_bk_ct(b_so_bke text) returns table (stt int, so_hieu text, ma_kh text, ten_kh text, dchi_gui text,
    dthoai_gui text, nguoi_nhan text, dchi_nhan text, dthoai_nhan text, tinh text, so_kien int, kluong numeric, tien_cod numeric,
    ghi_chu text) language sql stable as $$
    select (row_number() over (order by b.so_hieu))::int, b.so_hieu, b.ma_kh, b.ten_kh, b.dchi_gui, b.dthoai_gui, b.nguoi_nhan,
        b.dchi_nhan, b.dthoai_nhan, b.tinh, b.so_kien, b.kluong, b.tien_cod, b.ghi_chu
    from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu join bp b on b.so_id = l.so_id
    where u.so_id_ctu = qf_so(b_so_bke) and u.ma_dvi = qf_dvi() and u.loai = 'KH' $$;

-- The chat with customers: who wrote, a customer's messages, a staff answer (which returns the messages again).
create or replace function cpn_ma_kh_chat_lke() returns table (ma_kh text, ten_kh text) language sql stable as $$
    select c.ma_kh, coalesce(max(k.ten), '') from cpn_chat c left join bp_ma_kh k on k.ma_dvi = c.ma_dvi and k.ma = c.ma_kh
    where c.ma_dvi = qf_dvi() group by c.ma_kh order by max(c.ngay_ht) desc $$;
create or replace function cpn_chat_xem(b_ma_kh text) returns table (ngay_ht text, nd text, nsd text) language sql stable as $$
    select to_char(ngay_ht, 'DD/MM/YYYY HH24:MI'), nd, nsd from cpn_chat where ma_dvi = qf_dvi() and ma_kh = b_ma_kh order by ngay_ht $$;
create or replace function cpn_chat_cskh_nhap(b_ma_kh text, b_nd text) returns table (ngay_ht text, nd text, nsd text)
language sql as $$
    insert into cpn_chat (ma_dvi, ma_kh, nd, nsd) values (qf_dvi(), b_ma_kh, b_nd, qf_nsd());
    select * from cpn_chat_xem(b_ma_kh) $$;

-- Customers' pickup requests, each given to a courier (ma_bta); t_thai 1 given, 2 the courier goes, 3 not picked up, 4 picked up,
-- 5 refused. b_lenh 'N' saves, 'X' deletes; once the courier has answered (t_thai above 1) neither: '5' / '3', else '1'.
create table if not exists bp_kh_yc (so_id bigserial primary key, ma_dvi text not null, ngay_ht int not null, ma_kh text default '',
    ma_bta text default '', nd text default '', nd_tloi text default '', so_luong int default 1, t_thai text default '1',
    nsd text default '', nguon text default '', gio_kt text default '', gio_xn text default '');
create or replace function cpn_bp_kh_yc_nh(b_lenh text, b_so_id text, b_ma_kh text, b_ma_bta text, b_ngay int, b_nd text,
    b_trang_thai text, b_so_luong int, b_nd_tl text) returns table (trang_thai text) language plpgsql as $$
declare b_id bigint := qf_so(b_so_id); b_tt text;
begin
    select t_thai into b_tt from bp_kh_yc where so_id = b_id and ma_dvi = qf_dvi();
    if b_tt > '1' then
        return query select case when b_lenh = 'X' then '3' else '5' end;
        return;
    end if;
    if b_lenh = 'X' then
        delete from bp_kh_yc where so_id = b_id and ma_dvi = qf_dvi();
    elsif b_tt is null then
        insert into bp_kh_yc (ma_dvi, ngay_ht, ma_kh, ma_bta, nd, nd_tloi, so_luong, nsd, nguon, gio_kt)
        values (qf_dvi(), b_ngay, b_ma_kh, b_ma_bta, b_nd, b_nd_tl, b_so_luong, qf_nsd(), 'CSKH', to_char(now(), 'HH24:MI'));
    else
        update bp_kh_yc set ngay_ht = b_ngay, ma_kh = b_ma_kh, ma_bta = b_ma_bta, nd = b_nd, nd_tloi = b_nd_tl, so_luong = b_so_luong
        where so_id = b_id;
    end if;
    return query select '1';
end $$;
-- The requests of a day, for one courier ('0' all) and one state ('0' all).
create or replace function cpn_bp_kh_nh_temp_yc_xl_moi_2(b_ngay int, b_ma_bta text, b_t_thai text) returns table (stt int, so_id bigint,
    ma_yc text, ma_kh text, nd text, ma_bta text, nd_tloi text, so_luong int, tt_yc text, nsd text, ten_kh text, t_thai text, nguon text,
    gio_kt text, gio_xn text) language sql stable as $$
    select (row_number() over (order by y.so_id))::int, y.so_id, 'YC' || y.so_id, y.ma_kh, y.nd, y.ma_bta, y.nd_tloi, y.so_luong,
        (array['Đã phân công đi lấy', 'Xác nhận đi lấy', 'Chưa lấy hàng', 'Đã lấy hàng', 'Từ chối lấy hàng'])[y.t_thai::int], y.nsd,
        coalesce(k.ten, ''), y.t_thai, y.nguon, y.gio_kt, y.gio_xn
    from bp_kh_yc y left join bp_ma_kh k on k.ma_dvi = y.ma_dvi and k.ma = y.ma_kh
    where y.ma_dvi = qf_dvi() and y.ngay_ht = b_ngay and coalesce(b_ma_bta, '0') in ('0', y.ma_bta)
      and coalesce(b_t_thai, '0') in ('0', y.t_thai) $$;
