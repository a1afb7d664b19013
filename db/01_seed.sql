-- The plainest data that starting needs: one unit and one user with all rights (login admin / admin).
insert into ht_ma_dvi (ma_dvi, ten, dchi) values ('100', 'QuameFen - Trụ sở', 'Hà Nội') on conflict do nothing;
insert into ht_ma_nsd (ma_dvi, nsd, ten, pas) values ('100', 'admin', 'Quản trị', md5('admin')) on conflict do nothing;
insert into ht_nsd_qu (ma_dvi, nsd, md, nv, qu)
select '100', 'admin', q.md, q.nv, q.qu from (values
    ('BC','BDT','X'), ('BC','BCN','X'), ('BC','BBP','X'), ('BC','BCP','X'), ('BKE','BKE','X'), ('BKE','DTC','X'),
    ('CPN','KTC','X'), ('CPN','NTN','X'), ('CPN','NBP','X'), ('CPN','NCN','X'), ('CPN','NBO','X'), ('CPN','NBO','Q'),
    ('HT','HHT','X'), ('HT','HND','X')) q(md, nv, qu)
on conflict do nothing;
