#!/usr/bin/env bash
# Tests of the two pages' jobs, driven with curl against the site as `make run` serves it.
# Prints "N passed, N failed" and exits non-zero when any test failed.
site=http://127.0.0.1:8080
books=("" "The Partner" "The Firm" "The Pelican Brief" "The Chamber" "The Broker" "A Painter House")
passed=0
failed=0

# Opens a page afresh; pages are kept without line breaks and tabs.
open()
{
	url=$1
	page=$(curl -s "$site/$url" | tr -d '\r\n\t')
}

# Posts the open page back as a click of Submit, with the given values picked.
click()
{
	local form=(--data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d Button1=Submit) value
	for value in "$@"
	do
		form+=(-d "PickList1=$value")
	done
	page=$(curl -s "${form[@]}" "$site/$url" | tr -d '\r\n\t')
}

field()
{
	sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"
}

# The six books' options, as the list renders them with the given values selected.
options()
{
	local value
	for value in 1 2 3 4 5 6
	do
		[[ " $* " == *" $value "* ]] && echo -n '<option selected="selected"' || echo -n '<option'
		echo -n " value=\"$value\">${books[value]}</option>"
	done
}

# One section of the report, as the pages write it, for the given values.
section()
{
	local s="<b>$1 Items</b><br><ul>" value
	shift
	for value in "$@"
	do
		s+="<li>${books[value]}, Value = $value</li>"
	done
	echo "$s</ul><br/><br/>"
}

# Fails the running test unless the page holds the text.
expect()
{
	[[ $page == *"$1"* ]] || { echo "  missing: $1"; ok=false; }
}

run()
{
	ok=true
	"$1"
	if $ok
	then
		passed=$((passed + 1))
	else
		failed=$((failed + 1))
		echo "FAIL: $1"
	fi
}

first_load_binds_six_books_and_preselects_two()
{
	open Default.aspx
	expect "$(options 3 4)</select>"
}

clicks_report_this_rounds_changes()
{
	open Default.aspx
	click 1 3
	expect "$(section Selected 1 3)$(section Added 1)$(section Removed 4)"
	click 2
	expect "$(section Selected 2)$(section Added 2)$(section Removed 1 3)"
	[[ $(grep -o 'Selected Items' <<< "$page" | wc -l) == 1 ]] || { echo "  earlier reports stay on the page"; ok=false; }
	click
	expect "$(section Selected)$(section Added)$(section Removed 2)"
}

css_page_styles_the_list_and_reports()
{
	open CSSPickList.aspx
	expect 'class="pickList">'"$(options 3 4)</select>"
	expect '.pickList {'
	click 3 5
	expect "$(section Selected 3 5)$(section Added 5)$(section Removed 4)"
}

run first_load_binds_six_books_and_preselects_two
run clicks_report_this_rounds_changes
run css_page_styles_the_list_and_reports
echo "$passed passed, $failed failed"
(( failed == 0 ))
