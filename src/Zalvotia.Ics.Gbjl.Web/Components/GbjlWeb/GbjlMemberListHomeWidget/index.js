// Shows one member type at a time, moving to the next every data-interval milliseconds.
document.querySelectorAll('.gbjl-member-list').forEach(function (list) {
    var items = list.querySelectorAll('.gbjl-member-list-item');
    var current = 0;
    function show() {
        items.forEach(function (item, i) {
            item.style.display = i === current ? '' : 'none';
        });
    }
    if (items.length > 0) {
        show();
        setInterval(function () {
            current = (current + 1) % items.length;
            show();
        }, parseInt(list.dataset.interval, 10));
    }
});
