(function () {
    var table = document.getElementById('GbjlSectionUserTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlSectionUser/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlSectionUser/EditModal');
    var users = document.getElementById('GbjlSectionUserFilter_UserId');
    var list = abp.table(table, {
        url: '/api/app/gbjl-section-user/all-list',
        filterForm: '#GbjlSectionUserFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            function (row) {
                var user = Array.prototype.find.call(users.options, function (o) { return o.value === row.userId; });
                return user ? user.text : row.userId;
            },
            'sectionName'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlSectionUserButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
