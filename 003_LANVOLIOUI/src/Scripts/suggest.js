// Suggestions for a text box with a datalist: what is typed goes to the page method given (searchText),
// and the names it returns fill the box's list, unless the text has changed meanwhile.
function Suggest(box, method) {
    var text = box.value;
    $.ajax({ type: 'POST', url: method, contentType: 'application/json; charset=utf-8', data: JSON.stringify({ searchText: text }) })
        .done(function (r) { if (box.value == text) $(box.list).empty().append($.map(r.d, function (name) { return new Option(name, name); })); });
}
