-- Stand-in for the poker tracker's database: only the tables and columns the options dialog reads.
CREATE TABLE poker_sites (site_id INTEGER PRIMARY KEY, site_abbrev VARCHAR(10));
CREATE TABLE players (player_id INTEGER PRIMARY KEY, screen_name VARCHAR(50), main_site_id INTEGER);
INSERT INTO poker_sites VALUES (1, 'PS'), (2, 'FT');
INSERT INTO players VALUES (1, 'zebra', 1), (2, 'alice', 2), (3, 'bob', 1);
