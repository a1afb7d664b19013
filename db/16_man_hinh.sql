-- The other screens: 4.Khai thác, 5.Báo phát, 6.Tiện ích, 8.Công nợ, 9.Chi phí, 10.Khiếu nại, 12.Cấp phát bill, 5.Báo cáo >
-- 13 and the data transfer. Most are code-list forms (ma_chung, db/15_ma.sql): X_LKE lists, X_NH saves and X_XOA deletes the row
-- sent as the XML of a one-row table (qf_ma_hang). Lists give dates as dd/MM/yyyy; a date typed empty is today.

-- Tables only these screens use: cost groups, bill-number series, invoices issued, cost allocations, day closings, transfer log.
create table if not exists cpn_nhom_cp (ma_dvi text, ma text, ten text default '', primary key (ma_dvi, ma));
create table if not exists ac_ma (ma_dvi text, ma text, ten text default '', primary key (ma_dvi, ma));
create table if not exists cpn_hd (so_id bigserial primary key, ma_dvi text not null, so_hd text default '', ngay_ht int not null,
    ma_kh text default '', noi_dung text default '', tien numeric default 0, vat numeric default 0, nsd text default '');
create table if not exists cpn_cp_pbo (ma_dvi text, so_id_cp bigint, so_id bigint, tien numeric default 0, primary key (so_id_cp, so_id));
create table if not exists cpn_chot_sl (ma_dvi text, ngay_ht int, so_bill int default 0, tong_tien numeric default 0,
    ttoan numeric default 0, nsd text default '', primary key (ma_dvi, ngay_ht));
create table if not exists cpn_ls_truyen (so_id bigserial primary key, ma_dvi text, ngay text, loai text, may_chu text, so_bill int,
    nsd text);

create or replace function qf_mh_ngay(b_ngay text) returns int language sql stable as $$
    select case when coalesce(trim(b_ngay), '') = '' then to_char(current_date, 'YYYYMMDD')::int
        when trim(b_ngay) ~ '^[0-9]{8}$' then trim(b_ngay)::int else to_char(to_date(trim(b_ngay), 'DD/MM/YYYY'), 'YYYYMMDD')::int end $$;
-- A bill by its number (the newest of that number), whatever unit sent it.
create or replace function qf_mh_bp(b_so_hieu text) returns bigint language plpgsql stable as $$
declare b_so_id bigint;
begin
    select so_id into b_so_id from bp where upper(so_hieu) = upper(trim(coalesce(b_so_hieu, ''))) order by so_id desc limit 1;
    if b_so_id is null then raise exception 'loi:Không tìm thấy bill %:loi', coalesce(b_so_hieu, ''); end if;
    return b_so_id;
end $$;
-- Deletes the row of so_id of the unit from a table of vouchers.
create or replace function qf_mh_xoa(b_bang text, b_xml text) returns void language plpgsql as $$
begin
    execute format('delete from %I where ma_dvi = qf_dvi() and so_id::text = $1', b_bang) using qf_ma_hang(b_xml)->>'so_id';
end $$;

-- Route steps (cpn_dinh_vi, db/00_schema.sql) the unit adds to a bill: arrived, into the warehouse, out for delivery, delivered,
-- not delivered, or any step typed (Đồng bộ định vị). Finding a bill (CPN_TRACKING_TC) shows them.
create or replace view mh_buoc as
    select d.so_id, b.so_hieu, d.ten_tt, d.chi_tiet, d.ngay_ht, d.gio, d.ma_dvi, d.ngay_nh, d.stt from cpn_dinh_vi d join bp b on b.so_id = d.so_id;
-- The day (dd/mm/yyyy) and hour typed, now when empty.
create or replace function qf_mh_buoc(b_so_id bigint, b_ten_tt text, b_chi_tiet text, b_ngay text default '', b_gio text default '')
returns void language sql as $$
    insert into cpn_dinh_vi (so_id, stt, gio, ngay_ht, den_di, ten_dvi, ten_tt, chi_tiet, ngay_nh, ma_dvi, nsd)
    select b_so_id, coalesce((select max(stt) from cpn_dinh_vi where so_id = b_so_id), 0) + 1,
        coalesce(nullif(trim(b_gio), ''), to_char(now(), 'HH24:MI')), qf_ngay(qf_mh_ngay(b_ngay)), '',
        coalesce((select ten from ht_ma_dvi where ma_dvi = qf_dvi()), qf_dvi()), b_ten_tt,
        coalesce(b_chi_tiet, ''), qf_mh_ngay(b_ngay), qf_dvi(), qf_nsd() $$;
create or replace function qf_mh_buoc_lke(b_ten_tt text) returns setof mh_buoc language sql stable as $$
    select * from mh_buoc where ma_dvi = qf_dvi() and (b_ten_tt is null or ten_tt = b_ten_tt) order by ngay_nh desc, gio desc, so_hieu $$;
-- The step of the row (its bill so_hieu, its detail chi_tiet; its kind ten_tt when b_ten_tt is null); returns the bill.
create or replace function qf_mh_buoc_nh(b_xml text, b_ten_tt text) returns bigint language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so_id bigint := qf_mh_bp(h->>'so_hieu');
begin
    b_ten_tt := coalesce(b_ten_tt, nullif(h->>'ten_tt', ''));
    if b_ten_tt is null then raise exception 'loi:Chưa nhập trạng thái:loi'; end if;
    perform qf_mh_buoc(b_so_id, b_ten_tt, h->>'chi_tiet', h->>'ngay_ht', h->>'gio');
    return b_so_id;
end $$;
create or replace function qf_mh_buoc_xoa(b_xml text, b_ten_tt text) returns bigint language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so_id bigint := qf_mh_bp(h->>'so_hieu');
begin
    delete from cpn_dinh_vi where so_id = b_so_id and ma_dvi = qf_dvi() and ten_tt = coalesce(b_ten_tt, h->>'ten_tt');
    return b_so_id;
end $$;

-- 4.Khai thác > 1.Nhận bảng kê đến: the outgoing manifests of other units to this one (knoi). Receiving one makes an incoming
-- statement (loai 'DEN', the same number, ma_dtac the sending unit) of its bills, as the operations reports (5.Báo cáo > 12) count
-- them, each arrived with the step 'Đến bưu cục'.
create or replace function cpn_bke_den_lke() returns table (so_hieu text, ngay_ht text, dvi_gui text, so_bill bigint, da_nhan text)
language sql stable as $$
    select u.so_hieu, qf_ngay(u.ngay_ht), u.ma_dvi, (select count(*) from cpn_ctu_ct c where c.so_id_ctu = u.so_id_ctu),
        case when exists (select 1 from cpn_ctu d where d.ma_dvi = qf_dvi() and d.loai = 'DEN' and d.so_hieu = u.so_hieu
            and d.ma_dtac = u.ma_dvi) then 'C' else '' end
    from cpn_ctu u where u.loai = 'DI' and u.knoi = qf_dvi() order by u.ngay_ht desc, u.so_hieu $$;
create or replace function cpn_bke_den_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); u cpn_ctu; b_id bigint := nextval('ctu_so_id');
begin
    select * into u from cpn_ctu where loai = 'DI' and knoi = qf_dvi() and so_hieu = trim(coalesce(h->>'so_hieu', ''))
        and (coalesce(h->>'dvi_gui', '') = '' or ma_dvi = h->>'dvi_gui') order by so_id_ctu desc limit 1;
    if not found then raise exception 'loi:Không có bảng kê đến số %:loi', coalesce(h->>'so_hieu', ''); end if;
    if exists (select 1 from cpn_ctu where ma_dvi = qf_dvi() and loai = 'DEN' and so_hieu = u.so_hieu and ma_dtac = u.ma_dvi) then
        raise exception 'loi:Bảng kê % đã nhận:loi', u.so_hieu;
    end if;
    insert into cpn_ctu (so_id_ctu, ma_dvi, loai, so_hieu, ngay_ht, gio, ma_dtac, nsd)
    values (b_id, qf_dvi(), 'DEN', u.so_hieu, to_char(current_date, 'YYYYMMDD')::int, to_char(now(), 'HH24:MI'), u.ma_dvi, qf_nsd());
    insert into cpn_ctu_ct (so_id_ctu, so_id, kluong_phat) select b_id, c.so_id, c.kluong_phat from cpn_ctu_ct c where c.so_id_ctu = u.so_id_ctu;
    perform qf_mh_buoc(c.so_id, 'Đến bưu cục', 'Bảng kê ' || u.so_hieu) from cpn_ctu_ct c where c.so_id_ctu = u.so_id_ctu;
end $$;
create or replace function cpn_bke_den_xoa(b_xml text) returns void language plpgsql as $$
declare b_so text := trim(coalesce(qf_ma_hang(b_xml)->>'so_hieu', ''));
begin
    delete from cpn_dinh_vi v using cpn_ctu d, cpn_ctu_ct c where d.ma_dvi = qf_dvi() and d.loai = 'DEN' and d.so_hieu = b_so
        and c.so_id_ctu = d.so_id_ctu and v.so_id = c.so_id and v.ma_dvi = qf_dvi() and v.ten_tt = 'Đến bưu cục';
    delete from cpn_ctu where ma_dvi = qf_dvi() and loai = 'DEN' and so_hieu = b_so;
end $$;

-- 4.Khai thác > 2.Bưu tá nhập kho (the courier in chi_tiet) and the delivery book (sổ phát: the courier who takes the bill out).
create or replace function cpn_nhap_kho_lke() returns setof mh_buoc language sql stable as $$ select * from qf_mh_buoc_lke('Nhập kho') $$;
create or replace function cpn_nhap_kho_nh(b_xml text) returns void language sql as $$ select qf_mh_buoc_nh(b_xml, 'Nhập kho') $$;
create or replace function cpn_nhap_kho_xoa(b_xml text) returns void language sql as $$ select qf_mh_buoc_xoa(b_xml, 'Nhập kho') $$;
create or replace function cpn_so_phat_lke() returns setof mh_buoc language sql stable as $$ select * from qf_mh_buoc_lke('Đang phát') $$;
create or replace function cpn_so_phat_nh(b_xml text) returns void language sql as $$ select qf_mh_buoc_nh(b_xml, 'Đang phát') $$;
create or replace function cpn_so_phat_xoa(b_xml text) returns void language sql as $$ select qf_mh_buoc_xoa(b_xml, 'Đang phát') $$;
-- 6.Tiện ích > Đồng bộ định vị: any step of a bill, as typed.
create or replace function cpn_tracking_update_lke() returns setof mh_buoc language sql stable as $$ select * from qf_mh_buoc_lke(null) $$;
create or replace function cpn_tracking_update_nh(b_xml text) returns void language sql as $$ select qf_mh_buoc_nh(b_xml, null) $$;
create or replace function cpn_tracking_update_xoa(b_xml text) returns void language sql as $$ select qf_mh_buoc_xoa(b_xml, null) $$;

-- 3.Giao dịch > 5.Báo phát (and Xác nhận hộ): a bill delivered on ngay_phat to nguoi_ky, with the step 'Đã phát'.
create or replace function cpn_bao_phat_lke() returns table (so_hieu text, ngay_phat text, nguoi_ky text, chi_tiet text)
language sql stable as $$
    select m.so_hieu, qf_ngay(b.ngay_phat), b.nguoi_ky, m.chi_tiet from qf_mh_buoc_lke('Đã phát') m join bp b on b.so_id = m.so_id $$;
create or replace function cpn_bao_phat_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so_id bigint;
begin
    if coalesce(h->>'nguoi_ky', '') = '' then raise exception 'loi:Chưa nhập người nhận:loi'; end if;
    perform qf_mh_buoc_xoa(b_xml, 'Đã phát');
    b_so_id := qf_mh_buoc_nh(b_xml, 'Đã phát');
    update bp set ngay_phat = qf_mh_ngay(h->>'ngay_phat'), nguoi_ky = h->>'nguoi_ky' where so_id = b_so_id;
end $$;
create or replace function cpn_bao_phat_xoa(b_xml text) returns void language sql as $$
    with s as (select qf_mh_buoc_xoa(b_xml, 'Đã phát') so_id) update bp set ngay_phat = 0, nguoi_ky = '' from s where bp.so_id = s.so_id $$;

-- 4.Khai thác > 7.Bill không phát được: the bill returns (trang_thai '4', as the reports count it), the reason in the step.
create or replace function cpn_bke_hoan_lke() returns setof mh_buoc language sql stable as $$ select * from qf_mh_buoc_lke('Không phát được') $$;
create or replace function cpn_bke_hoan_nh(b_xml text) returns void language sql as $$
    with s as (select qf_mh_buoc_nh(b_xml, 'Không phát được') so_id) update bp set trang_thai = '4' from s where bp.so_id = s.so_id $$;
create or replace function cpn_bke_hoan_xoa(b_xml text) returns void language sql as $$
    with s as (select qf_mh_buoc_xoa(b_xml, 'Không phát được') so_id) update bp set trang_thai = '' from s where bp.so_id = s.so_id $$;

-- 4.Khai thác > 6.Trả hóa đơn: the unit's outgoing manifests; one whose papers came back is completed (xac_nhan 'C').
create or replace function cpn_bke_hoan_thanh_lke() returns table (so_hieu text, ngay_ht text, ma_dtac text, so_bill bigint, xac_nhan text)
language sql stable as $$
    select u.so_hieu, qf_ngay(u.ngay_ht), u.ma_dtac, (select count(*) from cpn_ctu_ct c where c.so_id_ctu = u.so_id_ctu), u.xac_nhan
    from cpn_ctu u where u.ma_dvi = qf_dvi() and u.loai = 'DI' order by u.ngay_ht desc, u.so_hieu $$;
create or replace function qf_mh_hoan_thanh(b_xml text, b_xn text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml);
begin
    update cpn_ctu set xac_nhan = b_xn where ma_dvi = qf_dvi() and loai = 'DI' and so_hieu = trim(coalesce(h->>'so_hieu', ''))
        and (coalesce(h->>'ngay_ht', '') = '' or ngay_ht = qf_mh_ngay(h->>'ngay_ht'));
    if not found then raise exception 'loi:Không có bảng kê số %:loi', coalesce(h->>'so_hieu', ''); end if;
end $$;
create or replace function cpn_bke_hoan_thanh_nh(b_xml text) returns void language sql as $$ select qf_mh_hoan_thanh(b_xml, 'C') $$;
create or replace function cpn_bke_hoan_thanh_xoa(b_xml text) returns void language sql as $$ select qf_mh_hoan_thanh(b_xml, '') $$;

-- 4.Khai thác > Đối soát: a day's bills, takings and payments closed (counted again when closed again).
create or replace function cpn_chot_sl_lke() returns table (ngay_ht text, so_bill int, tong_tien numeric, ttoan numeric, nsd text)
language sql stable as $$
    select qf_ngay(ngay_ht), so_bill, tong_tien, ttoan, nsd from cpn_chot_sl where ma_dvi = qf_dvi() order by ngay_ht desc $$;
create or replace function cpn_chot_sl_nh(b_xml text) returns void language sql as $$
    insert into cpn_chot_sl (ma_dvi, ngay_ht, so_bill, tong_tien, ttoan, nsd)
    select qf_dvi(), n.d, count(b.so_id), coalesce(sum(b.tong), 0), coalesce(sum(b.ttoan), 0), qf_nsd()
    from (select qf_mh_ngay(qf_ma_hang(b_xml)->>'ngay_ht') d) n left join bc_bp(n.d, n.d) b on true group by n.d
    on conflict (ma_dvi, ngay_ht) do update set so_bill = excluded.so_bill, tong_tien = excluded.tong_tien, ttoan = excluded.ttoan,
        nsd = excluded.nsd $$;
create or replace function cpn_chot_sl_xoa(b_xml text) returns void language sql as $$
    delete from cpn_chot_sl where ma_dvi = qf_dvi() and ngay_ht = qf_mh_ngay(qf_ma_hang(b_xml)->>'ngay_ht') $$;

-- Truyền / Lấy số liệu: the unit's bills of a period, and the bills sent from another server saved here (a bill of the unit of
-- the same number is replaced, keeping its id and batch, so its manifests and route steps stay; a new bill takes one id); the
-- transfers are logged (Lịch sử truyền số liệu).
create or replace function cpn_sl_lke(b_ngay_d int, b_ngay_c int) returns setof bp language sql stable as $$
    select * from bp where ma_dvi = qf_dvi() and ngay_ht between b_ngay_d and b_ngay_c order by so_id $$;
create or replace function cpn_sl_nh(b_xml text) returns void language plpgsql as $$
declare r jsonb; b_id bigint; b_ctu bigint;
begin
    for r in select jsonb_object_agg(x.cot, x.gtri) from xmltable('/*/*' passing xmlparse(document b_xml) columns n for ordinality,
            d xml path '.') h, xmltable('/*/*' passing h.d columns cot text path 'local-name(.)', gtri text path 'string(.)') x group by h.n loop
        select so_id, so_id_ctu into b_id, b_ctu from bp where ma_dvi = qf_dvi() and so_hieu = r->>'so_hieu' order by so_id limit 1;
        delete from bp where ma_dvi = qf_dvi() and so_hieu = r->>'so_hieu';
        insert into bp select * from jsonb_populate_record(null::bp,
            r || jsonb_build_object('so_id', coalesce(b_id, nextval('bp_so_id')), 'ma_dvi', qf_dvi(), 'so_id_ctu', coalesce(b_ctu, 0)));
    end loop;
end $$;
create or replace function cpn_ls_truyen_ghi(b_loai text, b_may_chu text, b_so_bill int) returns void language sql as $$
    insert into cpn_ls_truyen (ma_dvi, ngay, loai, may_chu, so_bill, nsd)
    values (qf_dvi(), to_char(now(), 'DD/MM/YYYY HH24:MI'), b_loai, b_may_chu, b_so_bill, qf_nsd()) $$;
create or replace function cpn_ls_truyen_lke() returns setof cpn_ls_truyen language sql stable as $$
    select * from cpn_ls_truyen where ma_dvi = qf_dvi() order by so_id desc $$;
create or replace function cpn_ls_truyen_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_ls_truyen', b_xml) $$;

-- 11.Hỗ trợ > 4.Phân tích bill đối tác - bill gốc: the unit's bills with the partner's bill number each went under.
create or replace function cpn_bill_dtac_lke() returns table (so_hieu text, ma_dtac text, bill_dtac text, ngay_ht text, ma_kh text, tinh text)
language sql stable as $$
    select so_hieu, ma_dtac, bill_dtac, qf_ngay(ngay_ht), ma_kh, tinh from bp where ma_dvi = qf_dvi() and bill_dtac <> ''
    order by ngay_ht desc, so_hieu $$;
create or replace function cpn_bill_dtac_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml);
begin
    update bp set ma_dtac = coalesce(h->>'ma_dtac', ma_dtac), bill_dtac = trim(coalesce(h->>'bill_dtac', '')) where so_id = qf_mh_bp(h->>'so_hieu');
end $$;
create or replace function cpn_bill_dtac_xoa(b_xml text) returns void language plpgsql as $$
begin
    update bp set bill_dtac = '' where so_id = qf_mh_bp(qf_ma_hang(b_xml)->>'so_hieu');
end $$;

-- 8.Công nợ > Thanh toán: customers' payments, against one bill (so_hieu) or on account, which the debt reports (5.Báo cáo > 7)
-- count; Nội bộ: payments between units (pt_tt 'N', ma_kh the other unit).
create or replace function qf_mh_tt_lke(b_nb boolean) returns table (so_id bigint, ngay_ht text, ma_kh text, so_hieu text, tien numeric,
    pt_tt text, ghi_chu text) language sql stable as $$
    select t.so_id, qf_ngay(t.ngay_ht), t.ma_kh, coalesce(b.so_hieu, ''), t.tien, t.pt_tt, t.ghi_chu
    from cpn_tt t left join bp b on b.so_id = t.so_id_bp where t.ma_dvi = qf_dvi() and (t.pt_tt = 'N') = b_nb order by t.so_id desc $$;
create or replace function qf_mh_tt_nh(b_xml text, b_pt_tt text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so_id_bp bigint := 0; b_so bigint;
begin
    if coalesce(h->>'so_hieu', '') <> '' then b_so_id_bp := qf_mh_bp(h->>'so_hieu'); end if;
    if coalesce(h->>'ma_kh', '') = '' then h := h || jsonb_build_object('ma_kh', (select ma_kh from bp where so_id = b_so_id_bp)); end if;
    if coalesce(h->>'ma_kh', '') = '' then raise exception 'loi:Chưa nhập khách hàng:loi'; end if;
    if qf_so(h->>'tien') = 0 then raise exception 'loi:Chưa nhập số tiền:loi'; end if;
    delete from cpn_tt where ma_dvi = qf_dvi() and so_id::text = h->>'so_id' returning so_id into b_so;
    insert into cpn_tt (so_id, ma_dvi, ngay_ht, ma_kh, so_id_bp, tien, pt_tt, nsd, ghi_chu)
    values (coalesce(b_so, nextval(pg_get_serial_sequence('cpn_tt', 'so_id'))), qf_dvi(), qf_mh_ngay(h->>'ngay_ht'), h->>'ma_kh',
        b_so_id_bp, qf_so(h->>'tien'), coalesce(b_pt_tt, nullif(h->>'pt_tt', ''), 'T'), qf_nsd(), coalesce(h->>'ghi_chu', ''));
end $$;
create or replace function cpn_tt_lke() returns table (so_id bigint, ngay_ht text, ma_kh text, so_hieu text, tien numeric, pt_tt text,
    ghi_chu text) language sql stable as $$ select * from qf_mh_tt_lke(false) $$;
create or replace function cpn_tt_nh(b_xml text) returns void language sql as $$ select qf_mh_tt_nh(b_xml, null) $$;
create or replace function cpn_tt_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_tt', b_xml) $$;
create or replace function cpn_cn_noibo_lke() returns table (so_id bigint, ngay_ht text, ma_kh text, so_hieu text, tien numeric, pt_tt text,
    ghi_chu text) language sql stable as $$ select * from qf_mh_tt_lke(true) $$;
create or replace function cpn_cn_noibo_nh(b_xml text) returns void language sql as $$ select qf_mh_tt_nh(b_xml, 'N') $$;
create or replace function cpn_cn_noibo_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_tt', b_xml) $$;
-- Công nợ khách hàng: each customer's charges, payments and debt to date, as 5.Báo cáo > 7.1 counts them.
create or replace function cpn_kh_congno_lke() returns table (ma text, ten text, ps_no numeric, ps_co numeric, no_ck numeric)
language sql stable as $$ select ma, ten, ps_no, ps_co, no_ck from bcn_thop_dk_ps_ton_1(0, 99991231, 'K', 'VND', 0, 'K') $$;

-- 8.Công nợ > Phát hành hóa đơn: the invoices issued to customers.
create or replace function cpn_hd_lke() returns table (so_id bigint, so_hd text, ngay_ht text, ma_kh text, noi_dung text, tien numeric,
    vat numeric) language sql stable as $$
    select so_id, so_hd, qf_ngay(ngay_ht), ma_kh, noi_dung, tien, vat from cpn_hd where ma_dvi = qf_dvi() order by so_id desc $$;
create or replace function cpn_hd_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so bigint;
begin
    if coalesce(h->>'so_hd', '') = '' or coalesce(h->>'ma_kh', '') = '' then raise exception 'loi:Chưa nhập số hóa đơn, khách hàng:loi'; end if;
    delete from cpn_hd where ma_dvi = qf_dvi() and so_id::text = h->>'so_id' returning so_id into b_so;
    insert into cpn_hd (so_id, ma_dvi, so_hd, ngay_ht, ma_kh, noi_dung, tien, vat, nsd)
    values (coalesce(b_so, nextval(pg_get_serial_sequence('cpn_hd', 'so_id'))), qf_dvi(), h->>'so_hd', qf_mh_ngay(h->>'ngay_ht'),
        h->>'ma_kh', coalesce(h->>'noi_dung', ''), qf_so(h->>'tien'), qf_so(h->>'vat'), qf_nsd());
end $$;
create or replace function cpn_hd_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_hd', b_xml) $$;

-- 8.Công nợ > Tổng hợp lại cước: the bills' totals summed again from their charges (as the reports count them), from tu_ngay to den_ngay.
create or replace function cpn_tong_hop_cuoc_lke() returns table (tu_ngay text, den_ngay text, so_bill bigint, tong_tien numeric)
language sql stable as $$
    select qf_ngay(ngay_ht), qf_ngay(ngay_ht), count(*), sum(tong_tien) from bp where ma_dvi = qf_dvi()
    group by ngay_ht order by ngay_ht desc $$;
create or replace function cpn_tong_hop_cuoc_nh(b_xml text) returns void language sql as $$
    update bp set tong_tien = cuoc_chinh + cuoc_dv + cuoc_bs + phu_phi - giamgia + vat from (select qf_ma_hang(b_xml) h) x
    where ma_dvi = qf_dvi() and ngay_ht between qf_mh_ngay(x.h->>'tu_ngay') and qf_mh_ngay(coalesce(nullif(x.h->>'den_ngay', ''), x.h->>'tu_ngay')) $$;

-- 9.Chi phí: cost groups, cost vouchers (which 9.Chi phí > Báo cáo and 5.Báo cáo > 10 list), and a voucher spread over the unit's
-- bills from tu_ngay to den_ngay by weight (Phân bổ).
create or replace function cpn_nhom_cp_lke() returns setof cpn_nhom_cp language sql stable as $$
    select * from cpn_nhom_cp where ma_dvi = qf_dvi() order by ma $$;
create or replace function cpn_nhom_cp_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('cpn_nhom_cp', b_xml) $$;
create or replace function cpn_nhom_cp_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('cpn_nhom_cp', b_xml, true) $$;
create or replace function cpn_cp_lke() returns table (so_id bigint, ngay_ht text, so_ct text, nhom text, ma_dtac text, noi_dung text,
    tien numeric, vat numeric) language sql stable as $$
    select so_id, qf_ngay(ngay_ht), so_ct, nhom, ma_dtac, noi_dung, tien, vat from cpn_cp where ma_dvi = qf_dvi() order by so_id desc $$;
create or replace function cpn_cp_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so bigint;
begin
    if coalesce(h->>'so_ct', '') = '' then raise exception 'loi:Chưa nhập số chứng từ:loi'; end if;
    if qf_so(h->>'tien') = 0 then raise exception 'loi:Chưa nhập số tiền:loi'; end if;
    delete from cpn_cp where ma_dvi = qf_dvi() and so_id::text = h->>'so_id' returning so_id into b_so;
    insert into cpn_cp (so_id, ma_dvi, ngay_ht, so_ct, nhom, ma_dtac, noi_dung, tien, vat, nsd)
    values (coalesce(b_so, nextval(pg_get_serial_sequence('cpn_cp', 'so_id'))), qf_dvi(), qf_mh_ngay(h->>'ngay_ht'),
        h->>'so_ct', coalesce(h->>'nhom', ''), coalesce(h->>'ma_dtac', ''), coalesce(h->>'noi_dung', ''), qf_so(h->>'tien'),
        qf_so(h->>'vat'), qf_nsd());
end $$;
create or replace function cpn_cp_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_cp', b_xml) $$;
create or replace function cpn_pbo_cp_lke() returns table (so_ct text, tu_ngay text, den_ngay text, so_bill bigint, tien numeric)
language sql stable as $$
    select c.so_ct, qf_ngay(min(b.ngay_ht)), qf_ngay(max(b.ngay_ht)), count(*), sum(p.tien)
    from cpn_cp_pbo p join cpn_cp c on c.so_id = p.so_id_cp join bp b on b.so_id = p.so_id where p.ma_dvi = qf_dvi()
    group by c.so_id order by c.so_id desc $$;
create or replace function cpn_pbo_cp_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); c cpn_cp;
begin
    select * into c from cpn_cp where ma_dvi = qf_dvi() and so_ct = h->>'so_ct' order by so_id desc limit 1;
    if not found then raise exception 'loi:Không có chứng từ chi phí %:loi', coalesce(h->>'so_ct', ''); end if;
    delete from cpn_cp_pbo where so_id_cp = c.so_id;
    insert into cpn_cp_pbo (ma_dvi, so_id_cp, so_id, tien)
    select qf_dvi(), c.so_id, b.so_id, round(c.tien * case when sum(b.kluong) over () > 0 then b.kluong / sum(b.kluong) over ()
        else 1.0 / count(*) over () end, 2)
    from bp b where b.ma_dvi = qf_dvi() and b.ngay_ht between qf_mh_ngay(h->>'tu_ngay') and qf_mh_ngay(coalesce(nullif(h->>'den_ngay', ''), h->>'tu_ngay'));
    if not found then raise exception 'loi:Không có bill để phân bổ:loi'; end if;
end $$;
create or replace function cpn_pbo_cp_xoa(b_xml text) returns void language sql as $$
    delete from cpn_cp_pbo where ma_dvi = qf_dvi() and so_id_cp in (select so_id from cpn_cp where so_ct = qf_ma_hang(b_xml)->>'so_ct') $$;

-- 10.Khiếu nại: a complaint about a bill (its customer by default; tt 1 open, 2 settled on ngay_xl), which 5.Báo cáo > 15 lists.
create or replace function cpn_knai_lke() returns table (so_id bigint, ngay_ht text, so_hieu text, ma_kh text, nguoi_kn text, noi_dung text,
    tt int, ket_qua text, ngay_xl text) language sql stable as $$
    select so_id, qf_ngay(ngay_ht), so_hieu, ma_kh, nguoi_kn, noi_dung, tt, ket_qua, qf_ngay(ngay_xl) from cpn_knai
    where ma_dvi = qf_dvi() order by so_id desc $$;
create or replace function cpn_knai_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_so_id bigint := qf_mh_bp(h->>'so_hieu'); b_so bigint;
begin
    if coalesce(h->>'noi_dung', '') = '' then raise exception 'loi:Chưa nhập nội dung khiếu nại:loi'; end if;
    delete from cpn_knai where ma_dvi = qf_dvi() and so_id::text = h->>'so_id' returning so_id into b_so;
    insert into cpn_knai (so_id, ma_dvi, ngay_ht, so_hieu, ma_kh, nguoi_kn, noi_dung, tt, ket_qua, ngay_xl, nsd)
    select coalesce(b_so, nextval(pg_get_serial_sequence('cpn_knai', 'so_id'))), qf_dvi(), qf_mh_ngay(h->>'ngay_ht'), b.so_hieu,
        coalesce(nullif(h->>'ma_kh', ''), b.ma_kh), coalesce(h->>'nguoi_kn', ''), h->>'noi_dung', coalesce(nullif(qf_so(h->>'tt'), 0), 1),
        coalesce(h->>'ket_qua', ''),
        case when coalesce(h->>'ngay_xl', '') = '' then 0 else qf_mh_ngay(h->>'ngay_xl') end, qf_nsd() from bp b where b.so_id = b_so_id;
end $$;
create or replace function cpn_knai_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('cpn_knai', b_xml) $$;

-- 12.Cấp phát bill: bill-number series (prefixes), and the ranges of numbers issued to customers (ac_cp), which the bill-usage
-- reports (12.Cấp phát bill > Báo cáo) count; a range may not overlap one issued before.
create or replace function ac_ma_lke() returns setof ac_ma language sql stable as $$ select * from ac_ma where ma_dvi = qf_dvi() order by ma $$;
create or replace function ac_ma_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('ac_ma', b_xml) $$;
create or replace function ac_ma_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ac_ma', b_xml, true) $$;
create or replace function ac_cp_lke() returns table (so_id bigint, ngay_ht text, ma_kh text, tien_to text, tu_so bigint, den_so bigint,
    so_luong bigint) language sql stable as $$
    select so_id, qf_ngay(ngay_ht), ma_kh, tien_to, tu_so, den_so, den_so - tu_so + 1 from ac_cp where ma_dvi = qf_dvi() order by so_id desc $$;
create or replace function ac_cp_nh(b_xml text) returns void language plpgsql as $$
declare h jsonb := qf_ma_hang(b_xml); b_tu bigint := qf_so(h->>'tu_so'); b_den bigint := qf_so(h->>'den_so'); b_so bigint;
begin
    if coalesce(h->>'ma_kh', '') = '' then raise exception 'loi:Chưa nhập khách hàng:loi'; end if;
    if b_tu <= 0 or b_den < b_tu then raise exception 'loi:Dải số không đúng:loi'; end if;
    if exists (select 1 from ac_cp where ma_dvi = qf_dvi() and tien_to = coalesce(h->>'tien_to', '') and so_id::text <> coalesce(h->>'so_id', '')
        and tu_so <= b_den and den_so >= b_tu) then raise exception 'loi:Dải số đã cấp:loi'; end if;
    delete from ac_cp where ma_dvi = qf_dvi() and so_id::text = h->>'so_id' returning so_id into b_so;
    insert into ac_cp (so_id, ma_dvi, ngay_ht, ma_kh, tu_so, den_so, tien_to, nsd)
    values (coalesce(b_so, nextval(pg_get_serial_sequence('ac_cp', 'so_id'))), qf_dvi(), qf_mh_ngay(h->>'ngay_ht'), h->>'ma_kh', b_tu, b_den,
        coalesce(h->>'tien_to', ''), qf_nsd());
end $$;
create or replace function ac_cp_xoa(b_xml text) returns void language sql as $$ select qf_mh_xoa('ac_cp', b_xml) $$;

-- 5.Báo cáo > 13.File mẫu báo cáo: the layout file a unit uses for a report key (read by PBP_KIEU_BC).
create or replace function ht_kieu_bc_lke() returns setof ht_kieu_bc language sql stable as $$
    select * from ht_kieu_bc where ma_dvi = qf_dvi() order by ma $$;
create or replace function ht_kieu_bc_nh(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_kieu_bc', b_xml) $$;
create or replace function ht_kieu_bc_xoa(b_xml text) returns void language sql as $$ select qf_ma_nh('ht_kieu_bc', b_xml, true) $$;
