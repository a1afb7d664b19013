-- The plainest data that starting needs: one unit and one user with all rights (login admin / admin).
insert into ht_ma_dvi (ma_dvi, ten, dchi) values ('100', 'QuameFen - Trụ sở', 'Hà Nội') on conflict do nothing;
insert into ht_ma_nsd (ma_dvi, nsd, ten, pas) values ('100', 'admin', 'Quản trị', md5('admin')) on conflict do nothing;
insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu)
select '100', 'admin', q.md, q.nv, q.qu from (values
    ('BC','BDT','X'), ('BC','BCN','X'), ('BC','BBP','X'), ('BC','BCP','X'), ('BKE','BKE','X'), ('BKE','DTC','X'),
    ('CPN','KTC','X'), ('CPN','NTN','X'), ('CPN','NBP','X'), ('CPN','NCN','X'), ('CPN','NBO','X'), ('CPN','NBO','Q'),
    ('HT','HHT','X'), ('HT','HND','X')) q(md, nv, qu)
on conflict do nothing;

-- The layout a report key has in a unit without one of its own (ma_dvi '', read by PBP_KIEU_BC): the name the code otherwise
-- uses; a key not listed is its own layout name.
insert into ht_kieu_bc (ma_dvi, ma, ten_bc) values
    ('', 'PHIEU_THU', 'phieu_thu'), ('', 'PHIEU_THU_2', 'phieu_thu_490'), ('', 'PHIEU_THU_HANG_KHONG', 'phieu_thu_hang_khong_370_a5'),
    ('', 'BD3_DTAC', 'bd3_dtac'), ('', 'BD3_GCHU', 'bd3_gchu'), ('', 'BD3_HOAN', 'bd3_hoan'), ('', 'BD3_KH', 'bd3_kh'),
    ('', 'BD3_TINH', 'bd3'), ('', 'CN_CT_PS_TON', 'cn_ct_ps_ton'), ('', 'CONG_NO_DTAC', 'cong_no_dtac'), ('', 'DT_KH_CT', 'cong_no'),
    ('', 'DT_KH_TH', 'cong_no_th'), ('', 'DT_NGAY_TH', 'doanh_thu_th'), ('', 'KQKD_CT', 'KQKD_CT_200'),
    ('', 'TKE_KTHAC_DI_CT', 'tke_kthac_di_ct')
on conflict do nothing;
