CREATE TABLE Teacher (Te_id varchar(20) PRIMARY KEY, Te_pwd varchar(50), Te_name nvarchar(50), Te_sex nvarchar(2), Te_title nvarchar(20), Te_phone varchar(20), College_id varchar(20));
CREATE TABLE Course (Course_id varchar(20) PRIMARY KEY, Course_name nvarchar(50), College_id varchar(20));
CREATE TABLE Teacher_Course (Tc_id int PRIMARY KEY, Course_id varchar(20), Course_name nvarchar(50), Te_id varchar(20), Te_name nvarchar(50), Mode nvarchar(20), Registered int, Time nvarchar(50), IsNotEventing bit, IsOk bit);
