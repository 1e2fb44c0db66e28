// Stand-in for ABP's client library (abp.ModalManager, the data table and the EasySelector script),
// which no registry here serves.
var abp = window.abp || {};

// Loads a modal page into a dialog, posts its form with FormData, and on a 2xx answer closes it and
// calls the onResult callbacks; otherwise the answer's text is shown in the dialog.
abp.ModalManager = function (options) {
    var url = typeof options === 'string' ? options : options.viewUrl;
    var callbacks = [];
    var dialog = null;

    function close() {
        if (dialog) {
            dialog.close();
            dialog.remove();
            dialog = null;
        }
    }

    function open(args) {
        var query = new URLSearchParams(args || {}).toString();
        return fetch(url + (query ? '?' + query : '')).then(function (response) {
            return response.text();
        }).then(function (html) {
            close();
            dialog = document.createElement('dialog');
            dialog.innerHTML = html + '<div class="modal-error"></div>';
            document.body.appendChild(dialog);
            abp.easySelector.fill(dialog);
            dialog.querySelectorAll('[data-dismiss]').forEach(function (button) {
                button.addEventListener('click', close);
            });
            var form = dialog.querySelector('form');
            form.addEventListener('submit', function (e) {
                e.preventDefault();
                fetch(form.getAttribute('action') || url, { method: 'POST', body: new FormData(form) })
                    .then(function (response) {
                        if (response.ok) {
                            close();
                            callbacks.forEach(function (callback) { callback(); });
                        } else {
                            response.text().then(function (text) {
                                dialog.querySelector('.modal-error').textContent = text || response.statusText;
                            });
                        }
                    });
            });
            dialog.showModal();
        });
    }

    return {
        open: open,
        close: close,
        onResult: function (callback) { callbacks.push(callback); }
    };
};

// The values of a filter form as query fields: "GbjlRoadFilter.Name" is sent as "Name", and empty
// values and the antiforgery token are left out.
abp.filterQuery = function (form) {
    var query = new URLSearchParams();
    if (form) {
        new FormData(form).forEach(function (value, name) {
            if (value !== '' && name.indexOf('__') !== 0) {
                query.append(name.substring(name.lastIndexOf('.') + 1), value);
            }
        });
    }
    return query;
};

// Fills a table's body from a GET of options.url with the filter form's values. Each column is a
// field name or a function of the row; each action is a button { text, action(row) }.
abp.table = function (table, options) {
    table = typeof table === 'string' ? document.querySelector(table) : table;
    var form = typeof options.filterForm === 'string' ? document.querySelector(options.filterForm) : options.filterForm;

    function cell(content) {
        var td = document.createElement('td');
        if (content instanceof Node) {
            td.appendChild(content);
        } else {
            td.textContent = content === null || content === undefined ? '' : content;
        }
        return td;
    }

    function reload() {
        var query = abp.filterQuery(form).toString();
        return fetch(options.url + (query ? '?' + query : '')).then(function (response) {
            return response.json();
        }).then(function (result) {
            var body = table.tBodies[0] || table.appendChild(document.createElement('tbody'));
            body.innerHTML = '';
            (result.items || result).forEach(function (row) {
                var tr = document.createElement('tr');
                (options.actions || []).length && tr.appendChild(cell((function () {
                    var span = document.createElement('span');
                    options.actions.forEach(function (action) {
                        var button = document.createElement('button');
                        button.type = 'button';
                        button.textContent = action.text;
                        button.addEventListener('click', function () { action.action(row); });
                        span.appendChild(button);
                    });
                    return span;
                })()));
                options.columns.forEach(function (column) {
                    tr.appendChild(cell(typeof column === 'function' ? column(row) : row[column]));
                });
                body.appendChild(tr);
            });
        });
    }

    if (form) {
        form.addEventListener('submit', function (e) {
            e.preventDefault();
            reload();
        });
    }
    reload();
    return { reload: reload };
};

// Fills each select[data-easy-selector] under root from its list URL, keeping the chosen value.
abp.easySelector = {
    fill: function (root, onLoadOnly) {
        root.querySelectorAll('select[data-easy-selector]').forEach(function (select) {
            if (onLoadOnly && select.dataset.onLoad !== 'true') {
                return;
            }
            var query = new URLSearchParams();
            query.append(select.dataset.filter, '');
            query.append('maxResultCount', select.dataset.max);
            fetch(select.dataset.listUrl + '?' + query).then(function (response) {
                return response.json();
            }).then(function (result) {
                var value = select.value;
                select.innerHTML = '<option value=""></option>';
                result[select.dataset.items].forEach(function (item) {
                    var option = document.createElement('option');
                    option.value = item[select.dataset.key];
                    option.textContent = item[select.dataset.text];
                    option.selected = option.value === value;
                    select.appendChild(option);
                });
            });
        });
    }
};

window.addEventListener('load', function () {
    abp.easySelector.fill(document, true);
});
