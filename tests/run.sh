#!/usr/bin/env bash
cd "$(dirname "$0")/.."
T=$(mktemp -d)
cp -r src nginx.conf $T
cd $T
D=src/App_Data/DataBase
rm -f $D.db
sqlite3 $D.db < $D.sql
sqlite3 $D.db "INSERT INTO Teacher VALUES ('t1', 'pw', '张', '', '', '', 'c1');
INSERT INTO Course VALUES ('k1', '课1', 'c1'), ('k20', '操作系统', 'c1'), ('k21', 'x', 'c1'), ('k30', '数学', 'c2');
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 11)
INSERT INTO Teacher_Course SELECT i, 'k' || i, '课' || i, 't1', '张', '', 0, '', NULL, NULL FROM n"
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 > log &
pid=$!
nginx -p . -c nginx.conf 2> err &
trap "kill $pid $!; rm -rf $T" EXIT
U=http://127.0.0.1:8080
M=$U/teacher/Course/CourseManage.aspx
for i in $(seq 60); do curl -sf $U/login.aspx > p && break; sleep 1; done
n=0 f=0
t() { # 名称 条件
    if eval "$2"; then n=$((n + 1)); else f=$((f + 1)); echo "FAIL: $1"; fi
}
post() { # 带隐藏字段回发$1
    a=()
    for v in $(grep -o 'name="__[A-Z]*" id="[^"]*" value="[^"]\+' p | sed 's/name="\(.*\)" id.*value="/\1=/') "${@:2}"; do
        a+=(--data-urlencode "$v")
    done
    curl -sLb j -c j "${a[@]}" $1 > p
}
g() { # 表格$1
    sed -n "/id=\"$1\"/,/<\/table>/p" p
}

t redirect '[[ $(curl -so /dev/null -w %{redirect_url} $M) == */login.aspx ]]'
post $U/login.aspx txtid=t1 txtpwd=bad Button_login=x
t "wrong password" 'grep -q 错误 p'
post $U/login.aspx txtid=t1 txtpwd=pw Button_login=x
t "sign in, lists" 'g GridView_show | grep -q 课1 && g GridView_select | grep -qw k20 && ! g GridView_select | grep -qw -e k1 -e k30'

post $M 'GridView_select$ctl02$Button_select=x'
t dialog 'grep -q "^showNew()" p'
cp p q # 另一页面申请k21
post $M 'GridView_select$ctl03$Button_select=x'
mv q p
post $M DropDownList_mode=实验 txttime=周三 Button_hd=x
t apply 'grep -q "msg(.添加成功！.)" p && ! g GridView_select | grep -qw k20 &&
    [ "$(sqlite3 $D.db "SELECT * FROM Teacher_Course WHERE Tc_id = 12")" = "12|k20|操作系统|t1|张|实验|0|周三||" ]'

post $M 'GridView_show$ctl02$Button_delete=x'
t delete 'g GridView_select | grep -qw k1 && [ -z "$(sqlite3 $D.db "SELECT * FROM Teacher_Course WHERE Tc_id = 1")" ]'

post $M __EVENTTARGET=GridView_show '__EVENTARGUMENT=Page$2'
t paging 'g GridView_show | grep -q 操作系统 && ! g GridView_show | grep -q 课2'

echo "$n passed, $f failed"
[ $f = 0 ]
