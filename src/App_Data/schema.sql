DROP VIEW IF EXISTS vwResultInfo;
DROP TABLE IF EXISTS admin;
DROP TABLE IF EXISTS users;
DROP TABLE IF EXISTS faculty;
DROP TABLE IF EXISTS subject;
DROP TABLE IF EXISTS questions;
DROP TABLE IF EXISTS subject_materials;
DROP TABLE IF EXISTS set_real_exam;
DROP TABLE IF EXISTS student_result;
DROP TABLE IF EXISTS exam_request;
DROP TABLE IF EXISTS forgot_password_users;
GO

CREATE TABLE admin (
    user_id int IDENTITY(1,1) PRIMARY KEY,
    first_name nvarchar(50),
    last_name nvarchar(50),
    username nvarchar(50),
    password nvarchar(50),
    email nvarchar(100),
    profile_image nvarchar(500),
    active int
);

CREATE TABLE users (
    user_id int IDENTITY(1,1) PRIMARY KEY,
    first_name nvarchar(50),
    last_name nvarchar(50),
    username nvarchar(50),
    password nvarchar(50),
    email nvarchar(100),
    birthdate date,
    qualification nvarchar(100),
    gender nvarchar(10),
    country nvarchar(50),
    profile_image nvarchar(500),
    active int
);

CREATE TABLE faculty (
    user_id int IDENTITY(1,1) PRIMARY KEY,
    fk_subject_id int,
    first_name nvarchar(50),
    last_name nvarchar(50),
    username nvarchar(50),
    password nvarchar(50),
    email nvarchar(100),
    qualification nvarchar(100),
    gender nvarchar(10),
    profile_image nvarchar(500),
    active int
);

CREATE TABLE subject (
    subject_id int IDENTITY(1,1) PRIMARY KEY,
    subject_name nvarchar(100),
    subject_info nvarchar(1000),
    active int
);

CREATE TABLE questions (
    question_id int IDENTITY(1,1) PRIMARY KEY,
    fk_subject_id int,
    question nvarchar(1000),
    optionA nvarchar(500),
    optionB nvarchar(500),
    optionC nvarchar(500),
    optionD nvarchar(500),
    correct_answer nvarchar(500),
    question_type int,
    marks int
);

CREATE TABLE subject_materials (
    ID int IDENTITY(1,1) PRIMARY KEY,
    fk_faculty_id int,
    fk_subject_id int,
    materials_title nvarchar(200),
    materials_link nvarchar(500)
);

CREATE TABLE set_real_exam (
    id int IDENTITY(1,1) PRIMARY KEY,
    fk_subject_id int,
    exam_title nvarchar(200),
    exam_date_time datetime,
    exam_expire_date_time datetime,
    exam_total_time int,
    exam_total_question int,
    link_id nvarchar(100),
    active int
);

CREATE TABLE student_result (
    fk_user_id int,
    fk_subject_id int,
    fk_exam_id int,
    exam_title nvarchar(200),
    total_question int,
    total_question_attempt int,
    total_question_not_attempt int,
    total_correct_answer_number int,
    total_incorrect_answer_number int,
    total_correct_answer_marks int,
    total_incorrect_answer_marks int,
    total_marks int,
    total_obtain_marks int
);

CREATE TABLE exam_request (
    user_id int,
    first_name nvarchar(50),
    last_name nvarchar(50),
    exam_type nvarchar(50),
    ExamRequestDateTime datetime,
    ExamRequestExpire datetime
);

CREATE TABLE forgot_password_users (
    user_id int,
    link_id nvarchar(100),
    ResetRequestExpire datetime
);
GO

CREATE VIEW vwResultInfo AS
SELECT r.*, u.first_name, u.last_name
FROM student_result r INNER JOIN users u ON u.user_id = r.fk_user_id;
GO
