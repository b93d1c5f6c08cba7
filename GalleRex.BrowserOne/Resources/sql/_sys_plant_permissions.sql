CREATE TABLE IF NOT EXISTS _sys_plant_permissions (permission_id serial PRIMARY KEY, plant_id integer, groups text);
