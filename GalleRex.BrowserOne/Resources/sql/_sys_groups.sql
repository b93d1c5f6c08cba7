CREATE TABLE IF NOT EXISTS _sys_groups (group_id serial PRIMARY KEY, group_description varchar(100), group_enabled boolean);
