// "Auto refresh every N seconds": a change of the box or of the seconds is saved through the page method
// ChangeDashboardRefreshSecond of the page given, and the page reloads every N seconds while the box is ticked.
function AutoRefresh(page, box, seconds, message) {
    var timer, saving = $.when();
    function start() {
        clearTimeout(timer);
        if ($('#' + box).is(':checked') && $('#' + seconds).val() > 0) {
            timer = setTimeout(function () { location.reload(); }, $('#' + seconds).val() * 1000);
        }
    }
    function save() {
        return $.ajax({ type: 'POST', url: page + '/ChangeDashboardRefreshSecond', contentType: 'application/json; charset=utf-8',
            data: JSON.stringify({ seconds: Number($('#' + seconds).val()), autoRefreshDashboard: $('#' + box).is(':checked') }) })
            .done(function (r) { $('#' + message).text(r.d < 0 ? 'Not saved.' : 'Saved.'); start(); });
    }
    // One save after another, so that the last one saved is the choice as it stands.
    $(document).on('change', '#' + box + ', #' + seconds, function () { saving = saving.then(save, save); });
    start();
}
