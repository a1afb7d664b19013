-- Bill batches (giao_dich*, 3.Giao dịch > 2.Nhận gửi), the route steps of a bill (lo_trinh*, 4.Lộ trình), their lookups.
-- A batch is a cpn_ctu of loai 'GD'; its bills are the rows of bp with its so_id_ctu.

-- The grid rows of a batch screen (XML of its table), as CPN_BSTT and CPN_BP_EXCEL_PT read them.
create or replace function qf_gd_dong(b_xml text) returns table (stt int, so_id text, so_hieu text, bill_dtac text, loai_bp text,
    ma_kh text, ten_kh text, dien_thoai text, phong text, tinh text, dchi text, huyen text, kluong text, kluong_qd text, vung_sau text,
    cuoc_chinh text, cuoc_bs text, p_phi text, vat text, dthu text, cod text, cuoc_cod text, so_kien text, ghi_chu text, pt_tt text,
    so_id_ctu text, ten_ctu text, ngay_ht text, so_bill text, quan_huyen text) language sql immutable as $$
    select * from xmltable('/*/*' passing xmlparse(document b_xml) columns stt for ordinality, so_id text path 'so_id',
        so_hieu text path 'so_hieu', bill_dtac text path 'bill_dtac', loai_bp text path 'loai_bp', ma_kh text path 'ma_kh',
        ten_kh text path 'ten_kh', dien_thoai text path 'dien_thoai', phong text path 'phong', tinh text path 'tinh',
        dchi text path 'dchi', huyen text path 'huyen', kluong text path 'kluong', kluong_qd text path 'kluong_qd',
        vung_sau text path 'vung_sau', cuoc_chinh text path 'cuoc_chinh', cuoc_bs text path 'cuoc_bs', p_phi text path 'p_phi',
        vat text path 'vat', dthu text path 'dthu', cod text path 'cod', cuoc_cod text path 'cuoc_cod', so_kien text path 'so_kien',
        ghi_chu text path 'ghi_chu', pt_tt text path 'pt_tt', so_id_ctu text path 'so_id_ctu', ten_ctu text path 'ten_ctu',
        ngay_ht text path 'ngay_ht', so_bill text path 'so_bill', quan_huyen text path 'quan_huyen') $$;

-- Saves the typed bills of a batch: a row whose so_id is a bill of the unit in the row's batch changes it (the temporary ids of
-- imported rows are no bills), any other row adds a bill. Rows of no
-- batch (so_id_ctu 0) go into a new batch named and dated as the first of them. Returns the batch.
create or replace function cpn_bstt(b_xml text) returns table (so_id_ctu bigint) language plpgsql as $$
declare b_ctu bigint; b_ngay int; r record;
begin
    select d.* into r from qf_gd_dong(b_xml) d where trim(coalesce(d.so_hieu, '')) <> '' order by d.stt limit 1;
    if not found then raise exception 'loi:Chưa nhập bill:loi'; end if;
    b_ngay := coalesce(nullif(qf_so(r.ngay_ht), 0)::int, to_char(current_date, 'YYYYMMDD')::int);
    b_ctu := qf_so(r.so_id_ctu)::bigint;
    if b_ctu = 0 then
        b_ctu := nextval('ctu_so_id');
        insert into cpn_ctu (so_id_ctu, ma_dvi, loai, so_hieu, ngay_ht, ten_ctu, nsd, gio)
        values (b_ctu, qf_dvi(), 'GD', 'GD' || b_ctu, b_ngay, coalesce(r.ten_ctu, ''), qf_nsd(), to_char(now(), 'HH24:MI'));
    end if;
    for r in select d.* from qf_gd_dong(b_xml) d where trim(coalesce(d.so_hieu, '')) <> '' order by d.stt loop
        if exists (select 1 from bp where upper(bp.so_hieu) = upper(trim(r.so_hieu)) and bp.so_id::text <> coalesce(r.so_id, '')) then
            raise exception 'loi:Số hiệu % đã có:loi', r.so_hieu;
        end if;
        delete from bp where bp.so_id::text = coalesce(r.so_id, '') and bp.ma_dvi = qf_dvi() and bp.so_id_ctu = qf_so(r.so_id_ctu);
        insert into bp (so_id, ma_dvi, so_hieu, ngay_ht, gio, nsd, ma_kh, ten_kh, nguoi_nhan, dthoai_nhan, dchi_nhan, phong, tinh, huyen,
            dvu, loai_bp, so_kien, kluong, kluong_qd, cuoc_chinh, cuoc_bs, phu_phi, vat, tong_tien, cod, tien_cod, ppnl, bill_dtac,
            ghi_chu, so_id_ctu, quan_huyen)
        values (case when found then r.so_id::bigint else nextval('bp_so_id') end, qf_dvi(), upper(trim(r.so_hieu)), b_ngay,
            to_char(now(), 'HH24:MI'), qf_nsd(), coalesce(r.ma_kh, ''),
            coalesce((select k.ten from bp_ma_kh k where k.ma_dvi = qf_dvi() and k.ma = r.ma_kh), ''), coalesce(r.ten_kh, ''),
            coalesce(r.dien_thoai, ''), coalesce(r.dchi, ''), coalesce(r.phong, ''), coalesce(r.tinh, ''), coalesce(r.huyen, ''),
            coalesce(r.vung_sau, ''), coalesce(r.loai_bp, ''), greatest(qf_so(r.so_kien), 1), qf_so(r.kluong),
            coalesce(nullif(qf_so(r.kluong_qd), 0), qf_so(r.kluong)), qf_so(r.cuoc_chinh), qf_so(r.cuoc_bs),
            qf_so(r.p_phi), qf_so(r.vat), qf_so(r.dthu), qf_so(r.cod), qf_so(r.cuoc_cod), coalesce(r.pt_tt, ''),
            coalesce(r.bill_dtac, ''), coalesce(r.ghi_chu, ''), coalesce(nullif(qf_so(r.so_id_ctu)::bigint, 0), b_ctu),
            coalesce(r.quan_huyen, ''));
    end loop;
    return query select b_ctu;
end $$;
create or replace function cpn_bstt_361(b_xml text) returns table (so_id_ctu bigint) language sql as $$ select * from cpn_bstt(b_xml) $$;
create or replace function cpn_bstt_570_01(b_xml text) returns table (so_id_ctu bigint) language sql as $$ select * from cpn_bstt(b_xml) $$;

-- Which bill numbers of an Excel list (column so_bill) are already used: ktra 1 used, 0 free.
create or replace function cpn_bp_excel_pt(b_xml text) returns table (so_bill text, ktra int) language sql stable as $$
    select d.so_bill, case when exists (select 1 from bp where upper(bp.so_hieu) = upper(trim(d.so_bill))) then 1 else 0 end
    from qf_gd_dong(b_xml) d where trim(coalesce(d.so_bill, '')) <> '' order by d.stt $$;

-- The bills of the batches in the batch screen's grid columns; the bills of a batch, or (b_so_id not 0) of the batch of that bill.
create or replace view bp_gd_lke as
    select row_number() over (partition by b.so_id_ctu order by b.so_id) stt, b.so_hieu, b.bill_dtac, b.loai_bp, b.ma_kh,
        b.nguoi_nhan ten_kh, b.dthoai_nhan dien_thoai, b.phong, b.tinh, b.dchi_nhan dchi, b.huyen, b.kluong, b.dvu vung_sau,
        b.cuoc_chinh, b.cuoc_bs, b.ppnl pt_tt, b.phu_phi p_phi, b.kluong_qd, b.cuoc_chinh + b.cuoc_bs + b.phu_phi tong_cuoc, b.vat,
        b.tong_tien dthu, b.cod, b.so_kien, b.ghi_chu, b.so_id, b.ma_dvi, c.ten_ctu, b.so_id_ctu, b.ngay_ht, b.nsd, b.tinh ma_tinh,
        b.tong_tien dthu_qd, b.tien_cod cuoc_cod, b.quan_huyen
    from bp b join cpn_ctu c on c.so_id_ctu = b.so_id_ctu;
create or replace function cpn_ctu_chi_tiet_2_1(b_so_id_ctu bigint, b_so_id bigint) returns setof bp_gd_lke language sql stable as $$
    select * from bp_gd_lke where ma_dvi = qf_dvi()
        and so_id_ctu = case when b_so_id = 0 then b_so_id_ctu else (select b.so_id_ctu from bp b where b.so_id = b_so_id) end order by so_id $$;
create or replace function cpn_ctu_chi_tiet_2_1_560(b_so_id_ctu bigint, b_so_id bigint) returns setof bp_gd_lke language sql stable as $$
    select * from cpn_ctu_chi_tiet_2_1(b_so_id_ctu, b_so_id) $$;
create or replace function cpn_ctu_chi_tiet_2_1_sk(b_so_id_ctu bigint, b_so_id bigint) returns setof bp_gd_lke language sql stable as $$
    select * from cpn_ctu_chi_tiet_2_1(b_so_id_ctu, b_so_id) $$;
-- The batch's header and its totals; then its customers with their bills and takings.
create or replace function cpn_ctu_chi_tiet_1_2(b_so_id_ctu bigint, b_so_id bigint) returns table (so_id_ctu bigint, so_hieu text,
    ngay_ht int, ten_ctu text, nsd text, sluong bigint, kluong numeric, dthu numeric) language sql stable as $$
    select c.so_id_ctu, c.so_hieu, c.ngay_ht, c.ten_ctu, c.nsd, count(b.so_id), coalesce(sum(b.kluong), 0), coalesce(sum(b.tong_tien), 0)
    from cpn_ctu c left join bp b on b.so_id_ctu = c.so_id_ctu
    where c.so_id_ctu = b_so_id_ctu and c.ma_dvi = qf_dvi() group by c.so_id_ctu $$;
create or replace function cpn_ctu_chi_tiet_1_3(b_so_id_ctu bigint, b_so_id bigint) returns table (ma_kh text, ten_kh text,
    sluong bigint, kluong numeric, dthu numeric) language sql stable as $$
    select b.ma_kh, max(b.ten_kh), count(*), sum(b.kluong), sum(b.tong_tien) from bp b
    where b.so_id_ctu = b_so_id_ctu and b.ma_dvi = qf_dvi() group by b.ma_kh order by b.ma_kh $$;

-- The pieces of a bill (one line a piece), and its invoice lines.
create or replace function cpn_sk_xem(b_so_id bigint) returns table (stt int, so_hieu text, barcode text, kluong numeric)
language sql stable as $$
    select g.n, b.so_hieu || '-' || g.n, b.so_hieu || '-' || g.n, round(b.kluong / greatest(b.so_kien, 1), 2)
    from bp b cross join generate_series(1, greatest(b.so_kien, 1)) g(n) where b.so_id = b_so_id and b.ma_dvi = qf_dvi() order by g.n $$;
create or replace function cpn_invoice(b_so_id bigint) returns table (so_hieu text, ma_kh text, ten_kh text, mo_ta text,
    so_kien int, kluong numeric, tien numeric, vat numeric, tong_tien numeric) language sql stable as $$
    select b.so_hieu, b.ma_kh, b.ten_kh, coalesce(nullif(b.nd, ''), s.ten, b.loai_bp), b.so_kien, b.kluong,
        b.tong_tien - b.vat, b.vat, b.tong_tien
    from bp b left join bp_ma_sp s on s.ma = b.loai_bp where b.so_id = b_so_id and b.ma_dvi = qf_dvi() $$;

-- The customer lookups of the batch screens; a partner's name too, for the heading of its manifest (bke_di*).
create or replace function cpn_ma_kh_ten(b_ma_kh text) returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma_kh
    union all select ma, ten from bp_ma_dtac where ma_dvi = qf_dvi() and ma = b_ma_kh $$;
-- A customer's name, address and telephone for the bills printed in bulk (12.Cấp phát bill > In bill).
create or replace function phd_ma_kh_tt(b_ma text) returns table (ma text, ten text, dchi text, dien_thoai text, mst text)
language sql stable as $$
    select ma, ten, dchi, coalesce(nullif(dien_thoai, ''), so_dt), mst from bp_ma_kh where ma_dvi = qf_dvi() and ma = b_ma $$;
create or replace function phd_ma_kh_tt_120(b_ma text) returns table (ma text, ten text, dchi text, dien_thoai text, mst text)
language sql stable as $$ select * from phd_ma_kh_tt(b_ma) $$;
-- '0' when the customer already has a bill of that number, else '1'.
create or replace function cpn_ktra_bp_kh(b_so_hieu text, b_ma_kh text) returns table (kq text) language sql stable as $$
    select case when exists (select 1 from bp where ma_dvi = qf_dvi() and ma_kh = b_ma_kh and upper(so_hieu) = upper(b_so_hieu))
        then '0' else '1' end $$;
-- The district of a ward (or of a district code) in a province.
create or replace function cpn_get_huyen(b_ma text, b_tinh text) returns table (huyen text, ma_tinh text, ten_huyen text)
language sql stable as $$
    select h.ma, h.ma_tinh, h.ten from bp_ma_huyen h
    where (b_tinh = '' or h.ma_tinh = b_tinh)
        and (h.ma = b_ma or h.ma in (select x.ma_huyen from bp_ma_xa x where x.ma = b_ma and (b_tinh = '' or x.ma_tinh = b_tinh)))
    order by h.ma_tinh, h.ma limit 1 $$;
create or replace function cpn_nuoc_lke() returns table (ma text, ten text) language sql stable as $$
    select ma, ten from bp_ma_nuoc order by ma $$;
-- Column captions and hidden columns of a form's grid: none are set, so the grid shows its own.
create or replace function cpn_cau_hinh_grid(b_form text, b_grid text) returns table (ma_cot text, ten_cot text, an text)
language sql stable as $$ select null::text, null::text, null::text where false $$;

-- The route steps of a bill (4.Lộ trình; the table cpn_dinh_vi is in 00_schema.sql).
-- Records the steps typed for a bill (they replace its earlier ones) and who received it, on the day ngay_ht.
create or replace function cpn_dinh_vi_tc_nh(b_xml text, b_so_id bigint, b_ngay_nhan text, b_nguoi_nhan text, b_ngay_ht int)
returns void language plpgsql as $$
begin
    if not exists (select 1 from bp where so_id = b_so_id) then raise exception 'loi:Không tìm thấy bill:loi'; end if;
    delete from cpn_dinh_vi where so_id = b_so_id;
    insert into cpn_dinh_vi (so_id, stt, gio, ngay_ht, den_di, ten_dvi, ten_tt, chi_tiet, ngay_nh, ma_dvi, nsd)
    select b_so_id, row_number() over (order by x.n), coalesce(x.gio, ''), coalesce(x.ngay_ht, ''), coalesce(x.den_di, ''),
        coalesce(x.ten_dvi, ''), coalesce(x.ten_tt, ''), coalesce(x.chi_tiet, ''), b_ngay_ht, qf_dvi(), qf_nsd()
    from xmltable('/*/*' passing xmlparse(document b_xml) columns n for ordinality, gio text path 'gio', ngay_ht text path 'ngay_ht',
        den_di text path 'den_di', ten_dvi text path 'ten_dvi', ten_tt text path 'ten_tt', chi_tiet text path 'chi_tiet') x
    where coalesce(x.gio, '') || coalesce(x.ngay_ht, '') || coalesce(x.ten_dvi, '') || coalesce(x.ten_tt, '') || coalesce(x.chi_tiet, '') <> '';
    update bp set nguoi_ky = coalesce(b_nguoi_nhan, ''),
        ngay_phat = coalesce(to_char(to_date(nullif(trim(b_ngay_nhan), ''), 'DD/MM/YYYY'), 'YYYYMMDD')::int, 0)
    where so_id = b_so_id;
end $$;
-- The departments of a unit, offered as the step's centre (Trung tâm) once its unit (Đơn vị) is chosen.
create or replace function cpn_phong_dvi_lke(b_ma_dvi text) returns table (ma text, ten text) language sql stable as $$
    select ma, ten from ht_ma_phong where ma_dvi = b_ma_dvi order by ma $$;
-- The bills whose steps were recorded on a day.
create or replace function cpn_dinh_vi_tc_xem(b_ngay int) returns table (so_id bigint, so_bill text) language sql stable as $$
    select b.so_id, b.so_hieu from bp b
    where exists (select 1 from cpn_dinh_vi d where d.so_id = b.so_id and d.ngay_nh = b_ngay and d.ma_dvi = qf_dvi()) order by b.so_hieu $$;
-- A bill's tracking by its number: the bill, then its steps.
create or replace function cpn_tracking_tc(b_so_hieu text) returns setof refcursor language plpgsql as $$
declare c1 refcursor; c2 refcursor; b_so_id bigint;
begin
    select so_id into b_so_id from bp where upper(so_hieu) = upper(trim(b_so_hieu)) order by so_id desc limit 1;
    open c1 for select b.so_id, coalesce(s.ten, b.loai_bp) l_bp, coalesce(d.ten, b.ma_dvi) noi_gui, coalesce(nullif(b.ten_kh, ''), b.kh_gui) nguoi_gui,
        to_char(to_date(nullif(b.ngay_ht, 0)::text, 'YYYYMMDD'), 'DD/MM/YYYY') ngay_gui, b.dvu, coalesce(t.ten, b.tinh) noi_den,
        qf_ngay(b.ngay_phat) ngay_nhan, b.nguoi_ky nguoi_nhan
        from bp b left join bp_ma_sp s on s.ma = b.loai_bp left join ht_ma_dvi d on d.ma_dvi = b.ma_dvi
            left join bp_ma_tinh t on t.ma_tinh = b.tinh
        where b.so_id = b_so_id;
    return next c1;
    open c2 for select stt, gio, ngay_ht, den_di, ten_dvi, ten_tt, chi_tiet from cpn_dinh_vi where so_id = b_so_id order by stt;
    return next c2;
end $$;
