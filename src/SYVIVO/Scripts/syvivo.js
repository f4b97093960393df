/* SYVIVO client script: the functions the server controls write into the pages. */

/* ajaxClick(id): written by _Textbox and _DropDownList with AutoPostBack, id being the control's
   UniqueID with ':' for '$'. ASP.NET appends its own __doPostBack for the same control to that
   handler, so click() has nothing to add: posting back here as well would post the page twice. */
function ajaxClick(id) {
    return { click: function () { } };
}

/* onBegin/onEnd: show the _Mask's div while an asynchronous postback runs. */
function onBegin() {
    var mask = document.getElementById('Mask');
    if (mask) mask.style.display = '';
}

function onEnd() {
    var mask = document.getElementById('Mask');
    if (mask) mask.style.display = 'none';
}
