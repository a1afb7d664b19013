-- The main window's own jobs: its timer's alerts, the 30-day board, the exchange rates it loads.

-- New chat messages written by customers (nsd is the customer's code), each shown once.
create or replace function cpn_chat_moi() returns table (nsd text, nd text) language sql as $$
    update cpn_chat c set bao = true where c.ma_dvi = qf_dvi() and c.nsd = c.ma_kh and not c.bao returning c.nsd, c.nd $$;

-- Customers whose own orders of the last two days wait for the unit, with the count of all that still wait.
create or replace function cpn_kh_tao_don() returns table (ma_kh text, tong bigint, chua_kt bigint) language sql stable as $$
    with cho as (select t.ma_kh, t.ngay_ht from bp_kh_temp t where t.ma_dvi = qf_dvi()
        and not exists (select 1 from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu and u.loai = 'KH' where l.so_id = t.so_id))
    select ma_kh, count(*), (select count(*) from cho) from cho
    where ngay_ht >= to_char(current_date - 2, 'YYYYMMDD')::int group by ma_kh order by count(*) desc, ma_kh $$;

-- The 20 customers who have sent nothing for the longest time (more than b_so_ngay days).
create or replace function cpn_kh_ngung_dv(b_so_ngay int) returns table (ma_kh text, so_ngay int) language sql stable as $$
    select ma_kh, current_date - to_date(max(ngay_ht)::text, 'YYYYMMDD') from bp
    where ma_dvi = qf_dvi() and ma_kh <> '' group by ma_kh
    having current_date - to_date(max(ngay_ht)::text, 'YYYYMMDD') > b_so_ngay order by 2 desc, 1 limit 20 $$;

-- The board of the last 30 days: bills not yet gone out on a manifest nor delivered, and bills not delivered after 4 days.
create or replace function cpn_tbao_th() returns table (treo bigint, chua_phat bigint) language sql stable as $$
    select count(*) filter (where not exists (select 1 from cpn_ctu_ct l join cpn_ctu u on u.so_id_ctu = l.so_id_ctu and u.loai = 'DI'
                                               where l.so_id = b.so_id)),
           count(*) filter (where b.ngay_ht < to_char(current_date - 4, 'YYYYMMDD')::int)
    from bp b where b.ma_dvi = qf_dvi() and b.ngay_phat = 0 and b.ngay_ht >= to_char(current_date - 30, 'YYYYMMDD')::int $$;

-- The day's exchange rates from the bank's feed (CurrencyCode, Sell); a rate the feed leaves out ('-') is skipped.
create or replace function cpn_bp_update_tygia(b_xml text, b_ngay text) returns void language sql as $$
    insert into bp_ty_gia (ma_nt, ngay, ty_gia)
    select x.ma, b_ngay::int, replace(x.ban, ',', '')::numeric
    from xmltable('//ty_gia' passing xmlparse(document b_xml) columns ma text path 'CurrencyCode', ban text path 'Sell') x
    where replace(coalesce(x.ban, ''), ',', '') ~ '^[0-9.]+$'
    on conflict (ma_nt, ngay) do update set ty_gia = excluded.ty_gia $$;
