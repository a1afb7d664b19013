-- The core tables that the program's functions read and write. Safe to load again.
-- Dates are int yyyymmdd, as the program sends them; codes are text.

-- Units (đơn vị), users (người sử dụng), their rights and the menu modules each unit shows.
create table if not exists ht_ma_dvi (
    ma_dvi text primary key, ten text not null default '', dchi text default '', ma_ct text default '',
    kvuc text default '', cap_tren text default '', dien_thoai text default '', mst text default '');
create table if not exists ht_ma_nsd (
    ma_dvi text not null references ht_ma_dvi, nsd text not null, ten text default '', pas text not null,
    phong text default '', kvuc text default '', primary key (ma_dvi, nsd));
create table if not exists ht_nsd_qu (              -- a right: module md, function nv, right qu
    ma_dvi text not null, nsd text not null, md text not null, nv text not null, qu text not null default 'X',
    primary key (ma_dvi, nsd, md, nv, qu));
create table if not exists ht_dvi_module (          -- menu items a unit (or one user, nsd <> '') shows or hides
    ma_dvi text not null, nsd text not null default '', modul text not null, cap int not null,
    cap_tren text not null default '', an_hien text not null default 'true', primary key (ma_dvi, nsd, modul));
create table if not exists ht_ma_nsd_nv (ma_dvi text, nsd text, ma_nv text, primary key (ma_dvi, nsd));
create table if not exists ht_thamso (              -- parameters and feature switches of a unit ('C' = on)
    ma_dvi text not null, ma text not null, gtri text default '', ten text default '', primary key (ma_dvi, ma));
create table if not exists ht_kieu_bc (             -- the report layout a unit uses for a report key
    ma_dvi text not null, ma text not null, ten_bc text not null, primary key (ma_dvi, ma));

-- Departments, staff, geography.
create table if not exists ht_ma_phong (ma_dvi text, ma text, ten text default '', primary key (ma_dvi, ma));
create table if not exists bp_ma_cbo (ma_dvi text, ma text, ten text default '', phong text default '',
    dien_thoai text default '', primary key (ma_dvi, ma));
create table if not exists bp_ma_kvuc (ma text primary key, ten text default '');
create table if not exists bp_ma_tinh (ma_tinh text primary key, ten text not null default '', ma_bchinh text default '',
    kvuc text default '', vung text default '');
create table if not exists bp_ma_huyen (ma_tinh text not null, ma text not null, ten text default '', vung_sau text default '',
    primary key (ma_tinh, ma));
create table if not exists bp_ma_xa (ma_tinh text, ma_huyen text, ma text, ten text default '', primary key (ma_tinh, ma_huyen, ma));
create table if not exists bp_ma_nuoc (ma text primary key, ten text default '', kvuc text default '');
create table if not exists bp_ma_vung (ma_dvi text, ma text, ten text default '', primary key (ma_dvi, ma));

-- Products and services, customers and their departments, partners.
create table if not exists bp_ma_sp (ma text primary key, ten text default '', loai text default 'C');
create table if not exists bp_ma_kh (
    ma_dvi text not null, ma text not null, ten text default '', ten_tat text default '', dchi text default '',
    so_dt text default '', dien_thoai text default '', mst text default '', loai text default '', kvuc text default '',
    tinh text default '', huyen text default '', lien_he text default '', email text default '', bang_cuoc text default '',
    nv_kd text default '', giaonhan text default '', nnhan_hcm text default '', dchi_hcm text default '', dthoai_hcm text default '',
    nnhan_dng text default '', dchi_dng text default '', dthoai_dng text default '', mo_ta text default '',
    ngay_tao int default 0, trang_thai text default 'C', primary key (ma_dvi, ma));
create table if not exists bp_ma_phong_kh (ma_dvi text, ma_kh text, ma text, ten text default '', primary key (ma_dvi, ma_kh, ma));
create table if not exists bp_ma_dtac (ma_dvi text not null, ma text not null, ten text default '', dchi text default '',
    dien_thoai text default '', bang_cuoc text default '', primary key (ma_dvi, ma));

-- Tariffs: a charge by price list, service, zone and weight band; value-added services; COD fees.
create table if not exists bp_bang_cuoc (ma_dvi text not null, ma text not null, ten text default '', primary key (ma_dvi, ma));
create table if not exists bp_cuoc_ct (
    ma_dvi text not null, bang_cuoc text not null default '', dvu text not null, vung text not null,
    kl_tu numeric not null, kl_den numeric not null, cuoc numeric not null default 0,
    buoc numeric not null default 0, cuoc_buoc numeric not null default 0);   -- above kl_den: cuoc_buoc per buoc kg
create table if not exists bp_vung_tinh (ma_dvi text not null, tinh text not null, vung text not null, primary key (ma_dvi, tinh));
create table if not exists bp_cuoc_dv (ma_dvi text not null, ma text not null, ten text default '', cuoc numeric default 0,
    ty_le numeric default 0, primary key (ma_dvi, ma));
create table if not exists bp_ma_cod (ma_dvi text not null, ma_dtac text not null default '', tu numeric not null, den numeric not null,
    thu_ho numeric default 0, chuyen_tien numeric default 0);
create table if not exists bp_ty_gia (ma_nt text not null, ngay int not null, ty_gia numeric not null, primary key (ma_nt, ngay));

-- Bills (bưu phẩm) and statements (chứng từ / bảng kê) with their lines.
create sequence if not exists bp_so_id;
create table if not exists bp (
    so_id bigint primary key default nextval('bp_so_id'), ma_dvi text not null, so_hieu text not null, ngay_ht int not null,
    gio text default '', nsd text default '', ma_kh text default '', ten_kh text default '', kh_gui text default '',
    dchi_gui text default '', dthoai_gui text default '', nguoi_nhan text default '', dchi_nhan text default '',
    dthoai_nhan text default '', tinh text default '', huyen text default '', xa text default '', noi_den text default '',
    ma_nuoc text default '', dvu text default '', loai_bp text default '', ma_hang text default '', nd text default '',
    so_kien int default 1, kluong numeric default 0, kluong_qd numeric default 0, dai numeric default 0, rong numeric default 0,
    cao numeric default 0, cuoc_chinh numeric default 0, cuoc_dv numeric default 0, cuoc_bs numeric default 0,
    phu_phi numeric default 0, giamgia numeric default 0, vat numeric default 0, tong_tien numeric default 0,
    cod numeric default 0, tien_cod numeric default 0, ppnl text default '', ma_nt text default 'VND',
    nv_gn text default '', phong text default '', ma_dtac text default '', bill_dtac text default '', ghi_chu text default '',
    trang_thai text default '', ngay_phat int default 0, nguoi_ky text default '', so_id_ctu bigint default 0);
create index if not exists bp_dvi_ngay on bp (ma_dvi, ngay_ht);
create index if not exists bp_so_hieu on bp (so_hieu);
create sequence if not exists ctu_so_id;
create table if not exists cpn_ctu (
    so_id_ctu bigint primary key default nextval('ctu_so_id'), ma_dvi text not null, loai text not null default 'DI',
    so_hieu text not null, ngay_ht int not null, gio text default '', ma_dtac text default '', ma_kh text default '',
    noi_den text default '', tui_so text default '', ten_ctu text default '', nsd text default '', ma_nvgn text default '',
    kluong_bke numeric default 0, knoi text default '', phi_kn numeric default 0, ngay_dk_den int default 0,
    xac_nhan text default '', ghi_chu text default '');
create table if not exists cpn_ctu_ct (
    so_id_ctu bigint not null references cpn_ctu on delete cascade, so_id bigint not null, cuoc_phat numeric default 0,
    cuoc_bs numeric default 0, vat numeric default 0, tong numeric default 0, kluong_phat numeric default 0,
    xac_nhan text default '', ghi_chu text default '', primary key (so_id_ctu, so_id));
-- Parcel entry: payment method, amount paid, hand-over kind and special-service fee of a bill.
alter table bp add column if not exists p_t text default '';
alter table bp add column if not exists tien_tt numeric default 0;
alter table bp add column if not exists giao_nhan text default '';
alter table bp add column if not exists dvu_db numeric default 0;
alter table bp add column if not exists quan_huyen text default '';

-- Reports: payments received from customers (against one bill, so_id_bp, or on account), cost vouchers,
-- and bill-number ranges issued to customers; the debt, cost and bill-usage reports read them.
create table if not exists cpn_tt (so_id bigserial primary key, ma_dvi text not null, ngay_ht int not null, ma_kh text default '',
    so_id_bp bigint default 0, tien numeric default 0, pt_tt text default 'T', nsd text default '', ghi_chu text default '');
create table if not exists cpn_cp (so_id bigserial primary key, ma_dvi text not null, ngay_ht int not null, so_ct text default '',
    nhom text default '', ma_dtac text default '', noi_dung text default '', tien numeric default 0, vat numeric default 0, nsd text default '');
create table if not exists ac_cp (so_id bigserial primary key, ma_dvi text not null, ngay_ht int not null, ma_kh text default '',
    tu_so bigint not null, den_so bigint not null, tien_to text default '', nsd text default '');

-- Manifests (bke_di*, bke_kh_temp*): a partner's route group (loai_tp: 0 courier, 1 express, 2 post office), the partner charges
-- of a manifest's lines, the bills customers enter themselves until the unit confirms them, and the chat with customers.
alter table bp_ma_dtac add column if not exists loai text default '0';
alter table cpn_ctu_ct add column if not exists ppnl numeric default 0;
alter table cpn_ctu_ct add column if not exists ma_nt text default 'VND';
alter table cpn_ctu_ct add column if not exists loai_bp_phat text default '';
alter table cpn_ctu_ct add column if not exists dv_bs text default '';
alter table cpn_ctu_ct add column if not exists bill_dtac text default '';
alter table cpn_ctu_ct add column if not exists dchi text default '';
create table if not exists bp_kh_temp (
    so_id bigint primary key default nextval('bp_so_id'), ma_dvi text not null, so_hieu text not null, ngay_ht int not null,
    gio text default '', ma_kh text default '', loai_bp text default '', kvuc text default '', so_kien int default 1,
    kluong numeric default 0, tien_cod numeric default 0, ghi_chu text default '', ma_tke text default '', dchi_gui text default '',
    dthoai_gui text default '', nguoi_nhan text default '', dchi_nhan text default '', dthoai_nhan text default '', tinh text default '');
create table if not exists cpn_chat (ma_dvi text not null, ma_kh text not null, ngay_ht timestamp default now(), nd text default '',
    nsd text default '');

-- The main window: a customer's chat message is shown in the alert once.
alter table cpn_chat add column if not exists bao boolean default false;

-- The other report viewers: complaints about a bill (tt 1 open, 2 settled), which 5.Báo cáo > 15 lists.
create table if not exists cpn_knai (so_id bigserial primary key, ma_dvi text not null, ngay_ht int not null, so_hieu text default '',
    ma_kh text default '', nguoi_kn text default '', noi_dung text default '', tt int default 1, ket_qua text default '',
    ngay_xl int default 0, nsd text default '');

-- Bill batches and route steps (giao_dich, lo_trinh): the route steps of a bill, which the other screens (16_man_hinh.sql) write too.
create table if not exists cpn_dinh_vi (so_id bigint not null, stt int not null, gio text default '', ngay_ht text default '',
    den_di text default '', ten_dvi text default '', ten_tt text default '', chi_tiet text default '', ngay_nh int default 0,
    ma_dvi text default '', nsd text default '', primary key (so_id, stt));
