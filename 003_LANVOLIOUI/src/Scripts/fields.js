// Fields that a choice on the page switches. The code-behinds show or hide them as a record loads; these
// do the same in the browser when the choice changes, and only the validators of the fields in use check.

// Turns the validators in (or named by) the selector on or off: Mono's validation script reads a
// validator's _enabled.
function EnableValidators(selector, enable) {
    $.each(window.Page_Validators || [], function () {
        if ($(this).closest(selector).length) {
            this._enabled = enable;
        }
    });
}

// A country list (client IDs): the USA shows the state list, any other country the boxes for the country
// and the state.
function CountryFields(ddl, otherCountry, otherState, stateDropDown) {
    var change = function () {
        var other = $('#' + ddl).val() != 'USA', boxes = '#' + otherCountry + ', #' + otherState;
        $(boxes).toggle(other);
        $('#' + stateDropDown).toggle(!other);
        EnableValidators(boxes, other);
        EnableValidators('#' + stateDropDown, !other);
    };
    $('#' + ddl).change(change);
    $(change);
}

// The search boxes' custtxtSearchText: their code-behinds search only from two characters on (an empty box, which
// a CustomValidator leaves unchecked, opens the search with nothing found).
function ValidateSearchText(source, args) {
    args.IsValid = $.trim(args.Value).length > 1;
}
