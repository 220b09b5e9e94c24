-- norvevik database: every table and column the program uses, and the rows a fresh install needs.
CREATE TABLE config (
  aesthetic_stime varchar(5) NOT NULL DEFAULT '10:00',
  aesthetic_etime varchar(5) NOT NULL DEFAULT '20:00',
  aesthetic_term int NOT NULL DEFAULT 30,
  promise_stime varchar(5) NOT NULL DEFAULT '10:00',
  promise_etime varchar(5) NOT NULL DEFAULT '20:00',
  promise_term int NOT NULL DEFAULT 30,
  smsserver varchar(100) NOT NULL DEFAULT '',
  sms_time varchar(5) NOT NULL DEFAULT '',
  sms_day int NOT NULL DEFAULT 1,
  sms_msg text,
  comptel varchar(30) NOT NULL DEFAULT '',
  sms_id varchar(50) NOT NULL DEFAULT '',
  sms_account varchar(50) NOT NULL DEFAULT '',
  sms_pw varchar(50) NOT NULL DEFAULT '',
  sms_header varchar(50) NOT NULL DEFAULT ''
);

CREATE TABLE user (
  u_no int AUTO_INCREMENT PRIMARY KEY,
  u_id varchar(50),
  u_pw varchar(50),
  u_name varchar(50) NOT NULL DEFAULT '',
  u_yn varchar(2) NOT NULL DEFAULT 'on',
  u_set1 varchar(2) NOT NULL DEFAULT '',
  u_set2 varchar(2) NOT NULL DEFAULT '',
  u_sort int NOT NULL DEFAULT 0
);

CREATE TABLE member (
  m_num int AUTO_INCREMENT PRIMARY KEY,
  m_cnum varchar(20) NOT NULL DEFAULT '',
  m_name varchar(50) NOT NULL DEFAULT '',
  m_name2 varchar(50) NOT NULL DEFAULT '',
  m_old varchar(10) NOT NULL DEFAULT '',
  m_cel varchar(30) NOT NULL DEFAULT '',
  m_manager varchar(10) NOT NULL DEFAULT '',
  m_sex varchar(10) NOT NULL DEFAULT '',
  m_job varchar(10) NOT NULL DEFAULT '',
  m_in varchar(10) NOT NULL DEFAULT '',
  m_auth varchar(10) NOT NULL DEFAULT '',
  m_ymd varchar(10) NOT NULL DEFAULT '',
  m_marry varchar(10) NOT NULL DEFAULT ''
);

CREATE TABLE code (
  c_num int AUTO_INCREMENT PRIMARY KEY,
  c_name varchar(50) NOT NULL DEFAULT '',
  c_gu varchar(10) NOT NULL DEFAULT '',
  c_yn varchar(2) NOT NULL DEFAULT 'on',
  c_sort int NOT NULL DEFAULT 0
);

CREATE TABLE promises (
  p_ymd varchar(10) NOT NULL,
  p_time varchar(5) NOT NULL,
  p_mem int NOT NULL,
  p_term varchar(10) NOT NULL DEFAULT '',
  p_dr varchar(10) NOT NULL DEFAULT '',
  p_size varchar(10) NOT NULL DEFAULT '',
  p_code varchar(100) NOT NULL DEFAULT '',
  p_memo text,
  p_check varchar(2) NOT NULL DEFAULT '',
  p_color varchar(10) NOT NULL DEFAULT '',
  p_seq int NOT NULL,
  p_stat varchar(2) NOT NULL DEFAULT '0',
  p_gu varchar(20) NOT NULL DEFAULT '',
  p_manager varchar(10) NOT NULL DEFAULT ''
);

CREATE TABLE room (
  r_num int AUTO_INCREMENT PRIMARY KEY,
  r_name varchar(50) NOT NULL DEFAULT '',
  r_size int NOT NULL DEFAULT 1,
  r_yn varchar(2) NOT NULL DEFAULT 'on',
  r_sort int NOT NULL DEFAULT 0,
  r_gwa varchar(10) NOT NULL DEFAULT ''
);

CREATE TABLE aesthetic (
  a_ymd varchar(10) NOT NULL,
  a_time varchar(5) NOT NULL,
  a_manager varchar(10) NOT NULL DEFAULT '',
  a_mem int NOT NULL,
  a_seq int NOT NULL,
  a_check varchar(2) NOT NULL DEFAULT '',
  a_memo text,
  a_color varchar(10) NOT NULL DEFAULT '',
  a_term varchar(10) NOT NULL DEFAULT '',
  a_code varchar(10) NOT NULL DEFAULT ''
);

CREATE TABLE aesthetic_list (
  al_mem int NOT NULL,
  al_seq int NOT NULL,
  al_codes varchar(200) NOT NULL DEFAULT ''
);

CREATE TABLE menu_main (
  main_num int AUTO_INCREMENT PRIMARY KEY,
  main_name_Korea varchar(100) NOT NULL DEFAULT '',
  main_name_English varchar(100) NOT NULL DEFAULT '',
  main_name_Chinese varchar(100) NOT NULL DEFAULT '',
  main_name_Japan varchar(100) NOT NULL DEFAULT '',
  main_name_Vietnam varchar(100) NOT NULL DEFAULT '',
  main_yn varchar(2) NOT NULL DEFAULT '',
  main_link varchar(200) NOT NULL DEFAULT '',
  main_sort int NOT NULL DEFAULT 0
);

CREATE TABLE menu_sub (
  sub_num int AUTO_INCREMENT PRIMARY KEY,
  sub_main int NOT NULL,
  sub_name_Korea varchar(100) NOT NULL DEFAULT '',
  sub_name_English varchar(100) NOT NULL DEFAULT '',
  sub_name_Chinese varchar(100) NOT NULL DEFAULT '',
  sub_name_Japan varchar(100) NOT NULL DEFAULT '',
  sub_name_Vietnam varchar(100) NOT NULL DEFAULT '',
  sub_yn varchar(2) NOT NULL DEFAULT '',
  sub_link varchar(200) NOT NULL DEFAULT '',
  sub_type varchar(10) NOT NULL DEFAULT 'bbs',
  sub_sort int NOT NULL DEFAULT 0
);

CREATE TABLE dise (idx int AUTO_INCREMENT PRIMARY KEY, name varchar(100) NOT NULL DEFAULT '', sort int NOT NULL DEFAULT 0);
CREATE TABLE drug (idx int AUTO_INCREMENT PRIMARY KEY, name varchar(100) NOT NULL DEFAULT '', sort int NOT NULL DEFAULT 0);
CREATE TABLE scod (s_num int AUTO_INCREMENT PRIMARY KEY, s_name varchar(100) NOT NULL DEFAULT '', s_sort int NOT NULL DEFAULT 0);
CREATE TABLE drug_idx (idx int AUTO_INCREMENT PRIMARY KEY, mem int NOT NULL, ymd varchar(10) NOT NULL DEFAULT '');
CREATE TABLE dise_list (seq int NOT NULL, dise_idx int NOT NULL);
CREATE TABLE drug_list (seq int NOT NULL, drug_idx int NOT NULL);
CREATE TABLE jin_list (l_mem int NOT NULL, l_ymd varchar(10) NOT NULL DEFAULT '', l_skin int NOT NULL);

-- Board hours and slot length, and the SMS gateway's account (the stand-in in stubs/smsgateway).
INSERT INTO config (smsserver, sms_time, sms_day, sms_msg, comptel, sms_id, sms_account, sms_pw)
VALUES ('127.0.0.1:8766', '09:00', 1, '{Name}, your reservation is on {Date} at {Time}.', '02-000-0000', 'admin', 'admin', 'admin');

-- The first login (ID admin, password admin); change it after the first start.
INSERT INTO user (u_id, u_pw, u_name, u_set1, u_set2) VALUES ('admin', 'admin', 'Admin', 'on', 'on');

-- Skin-care treatments are code group 30.
INSERT INTO code (c_name, c_gu, c_sort) VALUES ('Peel', '30', 1), ('Mask', '30', 2), ('Laser', '30', 3);

-- Departments (code group 21) and their rooms for the reservation board.
INSERT INTO code (c_name, c_gu, c_sort) VALUES ('Dermatology', '21', 1), ('Plastic Surgery', '21', 2);
INSERT INTO room (r_name, r_size, r_sort, r_gwa) VALUES ('Room 1', 2, 1, '4'), ('Room 2', 1, 2, '5');
