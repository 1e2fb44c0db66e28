// A point opens the point edit modal, New the map create modal; after a save the widget is loaded
// again from the page.
(function () {
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlPoint/EditModal');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlPoint/CreateMapModal');

    function reload() {
        fetch(location.href).then(function (response) {
            return response.text();
        }).then(function (html) {
            var fresh = new DOMParser().parseFromString(html, 'text/html').querySelectorAll('.gbjl-map-widget');
            document.querySelectorAll('.gbjl-map-widget').forEach(function (widget, i) {
                widget.replaceWith(fresh[i]);
            });
        });
    }

    editModal.onResult(reload);
    createModal.onResult(reload);
    document.addEventListener('click', function (e) {
        var point = e.target.closest('.gbjl-map-point');
        if (point) {
            editModal.open({ id: point.dataset.id });
        } else if (e.target.closest('.gbjl-map-new')) {
            createModal.open();
        }
    });
})();
